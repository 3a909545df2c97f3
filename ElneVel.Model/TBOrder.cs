/*
 * Holds the OrderId and BusiId strings and two SendUrl strings behind plain properties. Unlike the
 * other models it has no [Serializable] attribute, so BinaryFormatter-style serialization rejects
 * it.
 */
namespace ElneVel.Model
{
	/// <summary>
	/// Order:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TBOrder
	{
		public TBOrder()
		{}
		#region Model
		private string _orderid;
		private string _busiid;
		private string _sendurl1;
        private string _sendurl2;
		public string OrderId
		{
			set{ _orderid=value;}
			get{return _orderid;}
		}
		public string BusiId
		{
			set{ _busiid=value;}
			get{return _busiid;}
		}
		public string SendUrl1
		{
			set{ _sendurl1=value;}
			get{return _sendurl1;}
		}
        public string SendUrl2
        {
            set { _sendurl2 = value; }
            get { return _sendurl2; }
        }
		#endregion Model

	}
}
