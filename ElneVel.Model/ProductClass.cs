/*
 * Holds an integer Id and a ClassName string, stored and returned unchanged by plain get/set
 * properties.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// ProductClass:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ProductClass
	{
		public ProductClass()
		{}
		#region Model
		private int _id;
		private string _classname;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string ClassName
		{
			set{ _classname=value;}
			get{return _classname;}
		}
		#endregion Model

	}
}
