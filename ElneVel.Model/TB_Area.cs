/*
 * Holds one area node: the AreaCode, AreaName and ParentAreaCode strings, a Root flag, an integer
 * Zone and a NavigateURL, all stored and returned unchanged.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// TB_Area:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TB_Area
	{
		public TB_Area()
		{}
		#region Model
		private string _areacode;
		private string _areaname;
		private string _parentareacode;
		private bool _root;
		private int _zone;
		private string _navigateurl;
		public string AreaCode
		{
			set{ _areacode=value;}
			get{return _areacode;}
		}
		public string AreaName
		{
			set{ _areaname=value;}
			get{return _areaname;}
		}
		public string ParentAreaCode
		{
			set{ _parentareacode=value;}
			get{return _parentareacode;}
		}
		/// <summary>
		/// Root and Zone are value types, so a new instance has Root false and Zone 0. Nothing here
		/// checks Root against ParentAreaCode.
		/// </summary>
		public bool Root
		{
			set{ _root=value;}
			get{return _root;}
		}
		public int Zone
		{
			set{ _zone=value;}
			get{return _zone;}
		}
		public string NavigateURL
		{
			set{ _navigateurl=value;}
			get{return _navigateurl;}
		}
		#endregion Model

	}
}
