/*
 * Business-layer front for upstream product records keyed by a string prodId. Each method forwards
 * to a data-access object created per instance, and GetSelect offers a second filtered query
 * alongside GetList. DataTableToList turns the first table of GetList's result into models; it
 * parses only the content and price columns as decimals and copies the rest as text.
 */
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// 上游产品信息
	/// </summary>
	public partial class Products
	{
		private readonly ElneVel.DAL.Products dal=new ElneVel.DAL.Products();
		public Products()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string prodId)
		{
			// The key is a string, so a value such as '001' is passed exactly as written, with no
			// numeric conversion.
			return dal.Exists(prodId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ElneVel.Model.Products model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ElneVel.Model.Products model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string prodId)
		{
			
			dal.Delete(prodId);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.Products GetModel(string prodId)
		{
			
			return dal.GetModel(prodId);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetSelect(string strWhere)
		{
			// Calls a data-layer query separate from GetList; GetModelList does not use it.
			return dal.GetSelect(strWhere);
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
		public List<ElneVel.Model.Products> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.Products> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.Products> modelList = new List<ElneVel.Model.Products>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount > 0)
			{
				ElneVel.Model.Products model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.Products();
					// prodId is the key but is copied without a null check, so a DBNull key
					// becomes an empty string.
					model.prodId=dt.Rows[i]["prodId"].ToString();
					if(dt.Rows[i]["prodContent"].ToString()!="")
					{
						// prodContent is a decimal, so fractional text such as '0.5' parses; a
						// null cell leaves the default.
						model.prodContent=decimal.Parse(dt.Rows[i]["prodContent"].ToString());
					}
					if(dt.Rows[i]["prodPrice"].ToString()!="")
					{
						model.prodPrice=decimal.Parse(dt.Rows[i]["prodPrice"].ToString());
					}
					// The ISP type, delay, province and type values stay as text and are not
					// validated here.
					model.prodIsptype=dt.Rows[i]["prodIsptype"].ToString();
					model.prodDelaytimes=dt.Rows[i]["prodDelaytimes"].ToString();
					model.prodProvinceid=dt.Rows[i]["prodProvinceid"].ToString();
					model.prodType=dt.Rows[i]["prodType"].ToString();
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
