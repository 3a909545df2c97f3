/*
 * Holds one RechargeMobile order: order and product identifiers, a user id, a number and type,
 * several nullable decimal amounts, a status, two times and a result string. All of them are
 * stored unchanged by plain get/set properties.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// RechargeMobile:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class RechargeMobile
	{
		public RechargeMobile()
		{}
		#region Model
		private int _id;
		private string _orderid;
		private int? _uid;
		private string _prodid;
		private string _prodname;
		private string _mobilenum;
		private string _rechargetype;
		private decimal? _amount;
		private int? _statu;
		private DateTime? _submittime;
		private DateTime? _rechargetime;
		private decimal? _rechargeamount;
		private string _resultno;
		private decimal? _cost;
		private decimal? _useramount;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// A string kept apart from the integer ID, and nothing here ties the two together.
		/// </summary>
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
		public string prodName
		{
			set{ _prodname=value;}
			get{return _prodname;}
		}
		public string MobileNum
		{
			set{ _mobilenum=value;}
			get{return _mobilenum;}
		}
		/// <summary>
		/// A string here, whereas RechargeQQ.RechargeType is an int?.
		/// </summary>
		public string RechargeType
		{
			set{ _rechargetype=value;}
			get{return _rechargetype;}
		}
		/// <summary>
		/// Amount, RechargeAmount, Cost and UserAmount are four independent values that nothing
		/// here relates. With Amount at 50 and Cost at 48, UserAmount stays null until it is
		/// assigned.
		/// </summary>
		public decimal? Amount
		{
			set{ _amount=value;}
			get{return _amount;}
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
		public decimal? Cost
		{
			set{ _cost=value;}
			get{return _cost;}
		}
		public decimal? UserAmount
		{
			set{ _useramount=value;}
			get{return _useramount;}
		}
		#endregion Model

	}
}
