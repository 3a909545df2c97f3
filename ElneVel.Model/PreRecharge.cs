/*
 * Holds one PreRecharge record: an id, a nullable user id, an integer amount, a time and a type
 * string, all passed through plain properties.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// PreRecharge:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PreRecharge
	{
		public PreRecharge()
		{}
		#region Model
		private int _id;
		private int? _uid;
		private int? _amount;
		private DateTime? _rechargetime;
		private string _rechargetype;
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
		/// <summary>
		/// Holds whole numbers only, so a decimal must be cast, which truncates: (int?)9.90m stores
		/// 9.
		/// </summary>
		public int? Amount
		{
			set{ _amount=value;}
			get{return _amount;}
		}
		public DateTime? RechargeTime
		{
			set{ _rechargetime=value;}
			get{return _rechargetime;}
		}
		public string RechargeType
		{
			set{ _rechargetype=value;}
			get{return _rechargetype;}
		}
		#endregion Model

	}
}
