/*
 * Holds one RechargeGame order: user and product ids, an account, unit and face prices, a quantity
 * and total, service and type strings, submit and recharge times, an integer status, and the
 * BusiId and PostData strings. Each property stores and returns its field with no validation or
 * computation. The fields stay consistent only if callers set them together.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// RechargeGame:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class RechargeGame
	{
		public RechargeGame()
		{}
		#region Model
		private int _id;
		private int? _uid;
		private int? _prodid;
		private string _prodname;
		private string _account;
		private decimal? _unitprice;
		private decimal? _faceprice;
		private int? _num;
		private decimal? _totalmoney;
		private string _servicename;
		private string _remark;
		private string _rechargetype;
		private DateTime? _submittime;
		private DateTime? _rechargetime;
		private int? _statu;
		private string _busiid;
		private string _postdata2;
		private string _postdata3;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? UID
		{
			set{ _uid=value;}
			get{return _uid;}
		}
		public int? prodId
		{
			set{ _prodid=value;}
			get{return _prodid;}
		}
		public string prodName
		{
			set{ _prodname=value;}
			get{return _prodname;}
		}
		public string Account
		{
			set{ _account=value;}
			get{return _account;}
		}
		public decimal? UnitPrice
		{
			set{ _unitprice=value;}
			get{return _unitprice;}
		}
		public decimal? FacePrice
		{
			set{ _faceprice=value;}
			get{return _faceprice;}
		}
		public int? Num
		{
			set{ _num=value;}
			get{return _num;}
		}
		/// <summary>
		/// Not derived from UnitPrice and Num. Setting Num to 3 with UnitPrice at 10 leaves
		/// TotalMoney at whatever was last assigned, or null.
		/// </summary>
		public decimal? TotalMoney
		{
			set{ _totalmoney=value;}
			get{return _totalmoney;}
		}
		public string ServiceName
		{
			set{ _servicename=value;}
			get{return _servicename;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string RechargeType
		{
			set{ _rechargetype=value;}
			get{return _rechargetype;}
		}
		public DateTime? SubmitTime
		{
			set{ _submittime=value;}
			get{return _submittime;}
		}
		public DateTime? RechargeTime
		{
			set{ _rechargetime=value;}
			get{return _rechargetime;}
		}
		/// <summary>
		/// An int? here, whereas ProductGame.Statu is a string, so the two cannot be compared
		/// directly.
		/// </summary>
		public int? Statu
		{
			set{ _statu=value;}
			get{return _statu;}
		}
		public string BusiId
		{
			set{ _busiid=value;}
			get{return _busiid;}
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
		#endregion Model

	}
}
