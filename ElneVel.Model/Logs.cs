/*
 * Holds one Logs entry: an id, a nullable user id and time, and the Operation, Ip and Address
 * strings, all passed through the properties unchanged.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// Logs:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Logs
	{
		public Logs()
		{}
		#region Model
		private int _logid;
		private int? _uid;
		private DateTime? _logtime;
		private string _operation;
		private string _ip;
		private string _address;
		public int LogID
		{
			set{ _logid=value;}
			get{return _logid;}
		}
		public int? UID
		{
			set{ _uid=value;}
			get{return _uid;}
		}
		public DateTime? LogTime
		{
			set{ _logtime=value;}
			get{return _logtime;}
		}
		public string Operation
		{
			set{ _operation=value;}
			get{return _operation;}
		}
		/// <summary>
		/// A plain string with no format check, so any text is stored, including an empty string or
		/// null.
		/// </summary>
		public string Ip
		{
			set{ _ip=value;}
			get{return _ip;}
		}
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		#endregion Model

	}
}
