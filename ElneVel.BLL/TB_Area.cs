/*
 * Business-layer front for area records keyed by a string AreaCode, each naming a parent area
 * code. Methods forward to a data-access object created per instance; this class has no Exists
 * method. DataTableToList maps rows into models, reading Root as a flexible boolean and Zone as an
 * int.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// 地区表
	/// </summary>
	public partial class TB_Area
	{
		private readonly ElneVel.DAL.TB_Area dal=new ElneVel.DAL.TB_Area();
		public TB_Area()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ElneVel.Model.TB_Area model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ElneVel.Model.TB_Area model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string AreaCode)
		{
			
			dal.Delete(AreaCode);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.TB_Area GetModel(string AreaCode)
		{
			
			return dal.GetModel(AreaCode);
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
		public List<ElneVel.Model.TB_Area> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.TB_Area> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.TB_Area> modelList = new List<ElneVel.Model.TB_Area>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount > 0)
			{
				ElneVel.Model.TB_Area model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.TB_Area();
					// Codes are copied as text, so a DBNull parent code becomes an empty string
					// rather than null.
					model.AreaCode=dt.Rows[i]["AreaCode"].ToString();
					model.AreaName=dt.Rows[i]["AreaName"].ToString();
					model.ParentAreaCode=dt.Rows[i]["ParentAreaCode"].ToString();
					if(dt.Rows[i]["Root"].ToString()!="")
					{
						// Root becomes true for '1' or any casing of 'true'. Other non-empty text,
						// such as '0' or 'False', gives false, and a null cell leaves the model
						// default.
						if((dt.Rows[i]["Root"].ToString()=="1")||(dt.Rows[i]["Root"].ToString().ToLower()=="true"))
						{
							model.Root=true;
						}
						else
						{
							model.Root=false;
						}
					}
					if(dt.Rows[i]["Zone"].ToString()!="")
					{
						// Zone text that is not a whole number makes int.Parse throw and stops the
						// conversion.
						model.Zone=int.Parse(dt.Rows[i]["Zone"].ToString());
					}
					model.NavigateURL=dt.Rows[i]["NavigateURL"].ToString();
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
