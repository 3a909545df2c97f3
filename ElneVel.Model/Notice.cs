/*
 * Holds an integer Id and a Content string, and the properties store and return them with no
 * checks.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// Notice:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Notice
	{
		public Notice()
		{}
		#region Model
		private int _id;
		private string _content;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		#endregion Model

	}
}
