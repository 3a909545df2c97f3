/*
 * Carries one CardPwds record in private fields behind get/set properties. The properties store
 * and return values unchanged, with no validation, defaults or derived values, and the class is
 * marked for runtime serialization.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// CardPwds:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CardPwds
	{
		/// <summary>
		/// A new instance has CID at 0 and every other field null, so an unset ProdId, Price, date,
		/// UID or IsValidate reads as null rather than zero.
		/// </summary>
		public CardPwds()
		{}
		#region Model
		private int _cid;
		private int? _prodid;
		private string _cardnum;
		private string _cardpwd;
		private decimal? _price;
		private DateTime? _expire;
		private DateTime? _entertime;
		private DateTime? _drawtime;
		private int? _uid;
		private int? _isvalidate;
		public int CID
		{
			set{ _cid=value;}
			get{return _cid;}
		}
		public int? ProdId
		{
			set{ _prodid=value;}
			get{return _prodid;}
		}
		public string CardNum
		{
			set{ _cardnum=value;}
			get{return _cardnum;}
		}
		public string CardPwd
		{
			set{ _cardpwd=value;}
			get{return _cardpwd;}
		}
		public decimal? Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public DateTime? Expire
		{
			set{ _expire=value;}
			get{return _expire;}
		}
		public DateTime? EnterTime
		{
			set{ _entertime=value;}
			get{return _entertime;}
		}
		public DateTime? DrawTime
		{
			set{ _drawtime=value;}
			get{return _drawtime;}
		}
		public int? UID
		{
			set{ _uid=value;}
			get{return _uid;}
		}
		/// <summary>
		/// Declared as int?, not bool, so it accepts any integer as well as null.
		/// </summary>
		public int? IsValidate
		{
			set{ _isvalidate=value;}
			get{return _isvalidate;}
		}
		#endregion Model

	}
}
