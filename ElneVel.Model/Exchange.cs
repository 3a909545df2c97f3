/*
 * Holds one Exchange record: two nullable user ids, an amount, a time and a remark, each kept as
 * given by a plain get/set property.
 */
using System;
namespace ElneVel.Model
{
	/// <summary>
	/// Exchange:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Exchange
	{
		public Exchange()
		{}
		#region Model
		private int _id;
		private int? _fromuid;
		private int? _touid;
		private decimal? _amount;
		private DateTime? _extime;
		private string _remark;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? FromUID
		{
			set{ _fromuid=value;}
			get{return _fromuid;}
		}
		public int? ToUID
		{
			set{ _touid=value;}
			get{return _touid;}
		}
		/// <summary>
		/// Stores any decimal, including zero or a negative value, and stays null until assigned.
		/// </summary>
		public decimal? Amount
		{
			set{ _amount=value;}
			get{return _amount;}
		}
		public DateTime? ExTime
		{
			set{ _extime=value;}
			get{return _extime;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
