/*
 * Business-layer front for sellable product entries. Each method forwards to a data-access object
 * created per instance and returns its result untouched, so the lookups by Id, through GetModelKM,
 * and by BusiId are all resolved in the data layer. DataTableToList holds the only logic: it maps
 * each table row into a model, parsing numeric and price columns and copying text columns.
 * GetModelList feeds it the first table of a filtered query.
 */
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// ProductGame
	/// </summary>
	public partial class ProductGame
	{
		private readonly ElneVel.DAL.ProductGame dal=new ElneVel.DAL.ProductGame();
		public ProductGame()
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
		public bool Exists(string prodName, int Id)
		{
			// Takes both a product name and an Id; how the two combine in the existence test is
			// decided by the data layer.
			return dal.Exists(prodName, Id);
		}


        /// <summary>
        /// 添加
        /// </summary>
        public int Add(ElneVel.Model.ProductGame model)
        {
            return dal.Add(model);
        }



        /// <summary>
        /// 修改
        /// </summary>
        public int Update(ElneVel.Model.ProductGame model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(int Id)
        {
            return dal.Delete(Id);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.ProductGame GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.ProductGame GetModelKM(int Id)
        {

            // Same signature and return type as GetModel, but it calls a separate data-layer
            // method, so the two can fill the model differently.
            return dal.GetModelKM(Id);
        }

        /// <summary>
        /// 商品列表中的具体商品详情
        /// </summary>
        /// <param name="BusiId">上游BusiId</param>
        public ElneVel.Model.ProductGame GetModelByBusiId(string BusiId)
        {

            // Looks up by the string BusiId rather than the numeric Id.
            return dal.GetModelByBusiId( BusiId);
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
		public List<ElneVel.Model.ProductGame> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Tables[0] throws when the DataSet contains no tables.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.ProductGame> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.ProductGame> modelList = new List<ElneVel.Model.ProductGame>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount > 0)
			{
				ElneVel.Model.ProductGame model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.ProductGame();
					if(dt.Rows[i]["Id"].ToString()!="")
					{
						model.Id=int.Parse(dt.Rows[i]["Id"].ToString());
					}
					model.BusiId=dt.Rows[i]["BusiId"].ToString();
					if(dt.Rows[i]["ClassId"].ToString()!="")
					{
						model.ClassId=int.Parse(dt.Rows[i]["ClassId"].ToString());
					}
					model.prodName=dt.Rows[i]["prodName"].ToString();
					// Cost, Price, FinalPrice and AgentPrice are parsed as decimals in the current
					// culture; for example, Cost '12.50' with a null AgentPrice gives Cost 12.50m
					// and leaves AgentPrice at its default.
					if(dt.Rows[i]["Cost"].ToString()!="")
					{
						model.Cost=decimal.Parse(dt.Rows[i]["Cost"].ToString());
					}
					if(dt.Rows[i]["Price"].ToString()!="")
					{
						model.Price=decimal.Parse(dt.Rows[i]["Price"].ToString());
					}
					if(dt.Rows[i]["FinalPrice"].ToString()!="")
					{
						model.FinalPrice=decimal.Parse(dt.Rows[i]["FinalPrice"].ToString());
					}
					if(dt.Rows[i]["AgentPrice"].ToString()!="")
					{
						model.AgentPrice=decimal.Parse(dt.Rows[i]["AgentPrice"].ToString());
					}
					// LimitNum keeps its default when null; unlike the prices, it must parse as a
					// whole number.
					if(dt.Rows[i]["LimitNum"].ToString()!="")
					{
						model.LimitNum=int.Parse(dt.Rows[i]["LimitNum"].ToString());
					}
					// Statu is copied as text, not parsed, so any value, including an empty one,
					// is accepted.
					model.Statu=dt.Rows[i]["Statu"].ToString();
					model.PostData2=dt.Rows[i]["PostData2"].ToString();
					model.PostData3=dt.Rows[i]["PostData3"].ToString();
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
