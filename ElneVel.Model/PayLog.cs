/*
 * Holds an ID, Content text, a nullable LogTime and a LogType string, each stored as given by a
 * plain property.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// PayLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PayLog
	{
		public PayLog()
		{}
		#region Model
		private int _id;
		private string _content;
		private DateTime? _logtime;
		private string _logtype;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		public DateTime? LogTime
		{
			set{ _logtime=value;}
			get{return _logtime;}
		}
		/// <summary>
		/// Held as a string rather than a number, so type values are matched as text.
		/// </summary>
		public string LogType
		{
			set{ _logtype=value;}
			get{return _logtype;}
		}
		#endregion Model

	}
}
