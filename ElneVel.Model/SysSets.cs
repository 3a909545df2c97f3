/*
 * Holds one SysSets row: a refresh integer, URL and keyword strings, three nullable decimal prices
 * and NoticeContent. Each is exposed through a property that stores and returns the field
 * unchanged.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// SysSets:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysSets
	{
		public SysSets()
		{}
		#region Model
		private int _id;
		private int? _refresh;
		private string _rechargeurl;
		private string _rechargekeyword;
		private string _keyword;
		private decimal? _finalprice;
		private decimal? _agentprice;
		private decimal? _supplierprice;
		private string _noticecontent;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? Refresh
		{
			set{ _refresh=value;}
			get{return _refresh;}
		}
		public string RechargeUrl
		{
			set{ _rechargeurl=value;}
			get{return _rechargeurl;}
		}
		public string RechargeKeyWord
		{
			set{ _rechargekeyword=value;}
			get{return _rechargekeyword;}
		}
		public string KeyWord
		{
			set{ _keyword=value;}
			get{return _keyword;}
		}
		/// <summary>
		/// FinalPrice, AgentPrice and SupplierPrice are separate values, and the class neither
		/// orders nor derives them.
		/// </summary>
		public decimal? FinalPrice
		{
			set{ _finalprice=value;}
			get{return _finalprice;}
		}
		public decimal? AgentPrice
		{
			set{ _agentprice=value;}
			get{return _agentprice;}
		}
		public decimal? SupplierPrice
		{
			set{ _supplierprice=value;}
			get{return _supplierprice;}
		}
        /// <summary>
        /// Null on a new instance, like every field here except Id, which starts at 0.
        /// </summary>
        public string NoticeContent
        {
            set { _noticecontent = value; }
            get { return _noticecontent; }
        }
		#endregion Model

	}
}
