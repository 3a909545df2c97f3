/*
 * Holds an Id, a FilterName string and a nullable integer Statu, each stored and returned
 * unchanged by a plain property.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// Filter:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Filter
	{
		public Filter()
		{}
		#region Model
		private int _id;
		private string _filtername;
		private int? _statu;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string FilterName
		{
			set{ _filtername=value;}
			get{return _filtername;}
		}
		/// <summary>
		/// Null on a new instance, and no range of values is enforced.
		/// </summary>
		public int? Statu
		{
			set{ _statu=value;}
			get{return _statu;}
		}
		#endregion Model

	}
}
