/*
 * Holds one ProductGame row: ids, a name, four nullable decimal prices, a limit, status and type
 * strings, two PostData strings, a remark and a non-nullable HouseNum. The properties only store
 * and return their fields, and no price is worked out from another.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// ProductGame:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ProductGame
	{
		public ProductGame()
		{}
		#region Model
		private int _id;
		private string _busiid;
		private int? _classid;
		private string _prodname;
		private decimal? _cost;
		private decimal? _price;
		/// <summary>
		/// Assigned on its own, because nothing here computes it from Cost or Price.
		/// </summary>
		private decimal? _finalprice;
		private decimal? _agentprice;
		private int? _limitnum;
		private string _statu;
		private string _postdata2;
		private string _postdata3;
		private string _prodtype;
		private string _remark;
		private int _housenum;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string BusiId
		{
			set{ _busiid=value;}
			get{return _busiid;}
		}
		public int? ClassId
		{
			set{ _classid=value;}
			get{return _classid;}
		}
		public string prodName
		{
			set{ _prodname=value;}
			get{return _prodname;}
		}
		public decimal? Cost
		{
			set{ _cost=value;}
			get{return _cost;}
		}
		public decimal? Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public decimal? FinalPrice
		{
			set{ _finalprice=value;}
			get{return _finalprice;}
		}
		public decimal? AgentPrice
		{
			set{ _agentprice=value;}
			get{return _agentprice;}
		}
		public int? LimitNum
		{
			set{ _limitnum=value;}
			get{return _limitnum;}
		}
		/// <summary>
		/// 上架状态0-正常，1-已下线
		/// </summary>
		public string Statu
		{
			// Stores the text as given, so status checks against this value compare strings such
			// as "0", not integers.
			set{ _statu=value;}
			get{return _statu;}
		}
		public string PostData2
		{
			set{ _postdata2=value;}
			get{return _postdata2;}
		}
		public string PostData3
		{
			set{ _postdata3=value;}
			get{return _postdata3;}
		}
		public string ProdType
		{
			set{ _prodtype=value;}
			get{return _prodtype;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// Not nullable, so a new instance reads 0 rather than null.
		/// </summary>
		public int HouseNum
		{
			set{ _housenum=value;}
			get{return _housenum;}
		}
		#endregion Model

	}
}
