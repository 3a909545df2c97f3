/*
 * Holds one RechargeQQ order: an integer ID and a string OrderId, a user id, the prodId and QQ
 * strings, a numeric type, an amount and count, a status, two times and a result. All are passed
 * through plain properties without checks.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// RechargeQQ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class RechargeQQ
	{
		public RechargeQQ()
		{}
		#region Model
		private int _id;
		private string _orderid;
		private int? _uid;
		private string _prodid;
		private string _qq;
		private int? _rechargetype;
		private decimal? _amount;
		private int? _num;
		private int? _statu;
		private DateTime? _submittime;
		private DateTime? _rechargetime;
		private decimal? _rechargeamount;
		private string _resultno;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string OrderId
		{
			set{ _orderid=value;}
			get{return _orderid;}
		}
		public int? UID
		{
			set{ _uid=value;}
			get{return _uid;}
		}
		public string prodId
		{
			set{ _prodid=value;}
			get{return _prodid;}
		}
		/// <summary>
		/// Stored as a string, so leading zeros and non-digit text are kept exactly as given.
		/// </summary>
		public string QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		public int? RechargeType
		{
			set{ _rechargetype=value;}
			get{return _rechargetype;}
		}
		public decimal? Amount
		{
			set{ _amount=value;}
			get{return _amount;}
		}
		/// <summary>
		/// Independent of Amount, because the class neither multiplies nor checks the two against
		/// each other.
		/// </summary>
		public int? Num
		{
			set{ _num=value;}
			get{return _num;}
		}
		public int? Statu
		{
			set{ _statu=value;}
			get{return _statu;}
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
		/// Null until set, and kept separate from Amount.
		/// </summary>
		public decimal? RechargeAmount
		{
			set{ _rechargeamount=value;}
			get{return _rechargeamount;}
		}
		public string ResultNo
		{
			set{ _resultno=value;}
			get{return _resultno;}
		}
		#endregion Model

	}
}
