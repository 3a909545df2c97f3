/*
 * Holds one Users row: identity and contact strings; registration, expiry and last-login dates; a
 * parent user id and name; the nullable Amount and Score decimals; refresh and timeout settings;
 * status and agent values; a question and answer; and an Alarm integer. Each property stores and
 * returns its field as given, with no validation or derivation.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// Users:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Users
	{
		/// <summary>
		/// A new instance has UID, Statu and Alarm at 0 and every other field null, so unset dates
		/// or amounts read as null, not zero.
		/// </summary>
		public Users()
		{}
		#region Model
		private int _uid;
		private string _username;
		private string _pwd;
		private string _realname;
		private string _idcard;
		private string _youa;
		private string _mobile;
		private string _email;
		private string _taobao;
		private string _qq;
		private DateTime? _regdate;
		private DateTime? _expiredate;
		private DateTime? _lastlogin;
		private int? _parentuid;
		private string _parentname;
		private decimal? _amount;
		private decimal? _score;
		private int? _refresh;
		private int? _timeout;
		private string _titlekey;
		private int _statu;
		private string _agenttype;
		private string _ask;
		private string _answer;
		private string _pingjia;
		private string _paypwd;
		private int _alarm;
		public int UID
		{
			set{ _uid=value;}
			get{return _uid;}
		}
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string PWD
		{
			set{ _pwd=value;}
			get{return _pwd;}
		}
		public string RealName
		{
			set{ _realname=value;}
			get{return _realname;}
		}
		public string IDCard
		{
			set{ _idcard=value;}
			get{return _idcard;}
		}
		public string Youa
		{
			set{ _youa=value;}
			get{return _youa;}
		}
		public string Mobile
		{
			set{ _mobile=value;}
			get{return _mobile;}
		}
		public string Email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string TaoBao
		{
			set{ _taobao=value;}
			get{return _taobao;}
		}
		public string QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		public DateTime? RegDate
		{
			set{ _regdate=value;}
			get{return _regdate;}
		}
		public DateTime? ExpireDate
		{
			set{ _expiredate=value;}
			get{return _expiredate;}
		}
		public DateTime? LastLogin
		{
			set{ _lastlogin=value;}
			get{return _lastlogin;}
		}
		/// <summary>
		/// Kept apart from ParentName, and nothing here keeps the id and the name in step.
		/// </summary>
		public int? ParentUID
		{
			set{ _parentuid=value;}
			get{return _parentuid;}
		}
		public string ParentName
		{
			set{ _parentname=value;}
			get{return _parentname;}
		}
		/// <summary>
		/// Amount and Score are independent nullable decimals, and any value, negative ones
		/// included, is stored.
		/// </summary>
		public decimal? Amount
		{
			set{ _amount=value;}
			get{return _amount;}
		}
		public decimal? Score
		{
			set{ _score=value;}
			get{return _score;}
		}
		public int? Refresh
		{
			set{ _refresh=value;}
			get{return _refresh;}
		}
		/// <summary>
		/// Nullable, so null means unset, which is distinct from 0.
		/// </summary>
		public int? TimeOut
		{
			set{ _timeout=value;}
			get{return _timeout;}
		}
		public string TitleKey
		{
			set{ _titlekey=value;}
			get{return _titlekey;}
		}
		/// <summary>
		/// A non-nullable int, unlike the int? Statu used by the recharge models, so it can never
		/// hold null.
		/// </summary>
		public int Statu
		{
			set{ _statu=value;}
			get{return _statu;}
		}
		public string AgentType
		{
			set{ _agenttype=value;}
			get{return _agenttype;}
		}
		public string Ask
		{
			set{ _ask=value;}
			get{return _ask;}
		}
		public string Answer
		{
			set{ _answer=value;}
			get{return _answer;}
		}
		public string PingJia
		{
			set{ _pingjia=value;}
			get{return _pingjia;}
		}
		public string PayPwd
		{
			set{ _paypwd=value;}
			get{return _paypwd;}
		}
		public int Alarm
		{
			set{ _alarm=value;}
			get{return _alarm;}
		}
		#endregion Model

	}
}
