/*
 * Business-layer front for product categories, each an Id and a ClassName. Every method forwards
 * to a data-access object created per instance. Add, Update and Delete return the data layer's int
 * result instead of void. GetModelList runs the filtered query and passes its first table to
 * DataTableToList, which builds one model per row in row order.
 */
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// ProductClass 商品类别
	/// </summary>
	public partial class ProductClass
	{
		private readonly ElneVel.DAL.ProductClass dal=new ElneVel.DAL.ProductClass();
		public ProductClass()
		{}


        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id)
		{
			return dal.Exists(Id);
		}

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(ElneVel.Model.ProductClass model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public int Update(ElneVel.Model.ProductClass model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int Id)
        {

            return dal.Delete(Id);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.ProductClass GetModel(int Id)
		{
			
			return dal.GetModel(Id);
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
		public List<ElneVel.Model.ProductClass> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Throws if the returned DataSet holds no table; an empty table gives an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.ProductClass> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.ProductClass> modelList = new List<ElneVel.Model.ProductClass>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount > 0)
			{
				ElneVel.Model.ProductClass model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.ProductClass();
					// A null or empty Id leaves the model default; non-numeric text makes
					// int.Parse throw.
					if(dt.Rows[i]["Id"].ToString()!="")
					{
						model.Id=int.Parse(dt.Rows[i]["Id"].ToString());
					}
					// A DBNull class name becomes an empty string, never null.
					model.ClassName=dt.Rows[i]["ClassName"].ToString();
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
			// Uses the single-argument GetList with an empty filter string.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
