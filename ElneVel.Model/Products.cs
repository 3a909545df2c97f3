/*
 * Holds a product with a string prodId, the nullable decimals prodContent and prodPrice, and four
 * more string fields, all stored unchanged by plain get/set properties.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// Products:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Products
	{
		public Products()
		{}
		#region Model
		private string _prodid;
		private decimal? _prodcontent;
		private decimal? _prodprice;
		private string _prodisptype;
		private string _proddelaytimes;
		private string _prodprovinceid;
		private string _prodtype;
		public string prodId
		{
			set{ _prodid=value;}
			get{return _prodid;}
		}
		/// <summary>
		/// Null on a new instance, as is every field in this class.
		/// </summary>
		public decimal? prodContent
		{
			set{ _prodcontent=value;}
			get{return _prodcontent;}
		}
		public decimal? prodPrice
		{
			set{ _prodprice=value;}
			get{return _prodprice;}
		}
		public string prodIsptype
		{
			set{ _prodisptype=value;}
			get{return _prodisptype;}
		}
		/// <summary>
		/// A string, not a number, so any text is accepted and the caller must parse it before
		/// using it as a number.
		/// </summary>
		public string prodDelaytimes
		{
			set{ _proddelaytimes=value;}
			get{return _proddelaytimes;}
		}
		public string prodProvinceid
		{
			set{ _prodprovinceid=value;}
			get{return _prodprovinceid;}
		}
		public string prodType
		{
			set{ _prodtype=value;}
			get{return _prodtype;}
		}
		#endregion Model

	}
}
