/*
 * Holds a product with a string prodId, a name, and two nullable decimals, prodContent and
 * prodCost, all passed through plain properties with no checks.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// ProductQQ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ProductQQ
	{
		public ProductQQ()
		{}
		#region Model
		private string _prodid;
		private string _prodname;
		private decimal? _prodcontent;
		private decimal? _prodcost;
		/// <summary>
		/// The key is a string here, so ids are compared as text.
		/// </summary>
		public string prodId
		{
			set{ _prodid=value;}
			get{return _prodid;}
		}
		public string prodName
		{
			set{ _prodname=value;}
			get{return _prodname;}
		}
		public decimal? prodContent
		{
			set{ _prodcontent=value;}
			get{return _prodcontent;}
		}
		public decimal? prodCost
		{
			set{ _prodcost=value;}
			get{return _prodcost;}
		}
		#endregion Model

	}
}
