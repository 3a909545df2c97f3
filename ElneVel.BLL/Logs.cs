/*
 * Business-layer front for log entries that hold a user ID, a time, an operation, an IP and an
 * address. Each method forwards to a data-access object and returns its result, and
 * DataTableToList maps the rows of the data layer's first table into models. The data-access
 * object and Add are static, so a log entry can be written without creating a Logs instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// Logs
	/// </summary>
	public partial class Logs
	{
		/// <summary>
		/// Static, so one data-access object is shared by every Logs instance and by the static
		/// Add; it is created when the type is first initialized.
		/// </summary>
		private static readonly ElneVel.DAL.Logs dal=new ElneVel.DAL.Logs();
		public Logs()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int LogID)
		{
			return dal.Exists(LogID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(ElneVel.Model.Logs model)
		{
			// Static, so callers can write Logs.Add(model) without an instance.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ElneVel.Model.Logs model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int LogID)
		{
			
			dal.Delete(LogID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.Logs GetModel(int LogID)
		{
			
			return dal.GetModel(LogID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ElneVel.Model.Logs> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.Logs> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.Logs> modelList = new List<ElneVel.Model.Logs>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount > 0)
			{
				ElneVel.Model.Logs model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.Logs();
					// Empty text, which is what a DBNull cell gives, leaves the model default; any
					// other text must parse as an int or the call throws.
					if(dt.Rows[i]["LogID"].ToString()!="")
					{
						model.LogID=int.Parse(dt.Rows[i]["LogID"].ToString());
					}
					if(dt.Rows[i]["UID"].ToString()!="")
					{
						model.UID=int.Parse(dt.Rows[i]["UID"].ToString());
					}
					if(dt.Rows[i]["LogTime"].ToString()!="")
					{
						model.LogTime=DateTime.Parse(dt.Rows[i]["LogTime"].ToString());
					}
					// Null text columns come through as empty strings, not null.
					model.Operation=dt.Rows[i]["Operation"].ToString();
					model.Ip=dt.Rows[i]["Ip"].ToString();
					model.Address=dt.Rows[i]["Address"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
