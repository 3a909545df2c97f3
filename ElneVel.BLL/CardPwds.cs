/*
 * Business-layer front for card-number and card-password records. Every method passes its
 * arguments to one ElneVel.DAL.CardPwds object and returns that call's result unchanged, so all
 * querying and checking happen in the data layer. The only logic here is DataTableToList, which
 * GetModelList uses to turn the first table of the data layer's DataSet into model objects, one
 * per row, in row order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// CardPwds
	/// </summary>
	public partial class CardPwds
	{
		/// <summary>
		/// Created once per business object and used by every method; no method replaces it, and
		/// each instance has its own.
		/// </summary>
		private readonly ElneVel.DAL.CardPwds dal=new ElneVel.DAL.CardPwds();
		public CardPwds()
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
		public bool Exists(int CID)
		{
			return dal.Exists(CID);
		}

        /// <summary>
        /// 检查卡密余额
        /// </summary>
        /// <param name="UID">用户ID</param>
        /// <param name="ProdId">产品ID</param>
        /// <param name="DrawNum">需求数量</param>
        public int CheckNum(int UID, int ProdId, int DrawNum)
        {
            // The int comes straight from the data layer, which decides what its values mean.
            return dal.CheckNum(UID, ProdId, DrawNum);
        }

        /// <summary>
        /// 获取卡密
        /// </summary>
        /// <param name="UID">用户ID</param>
        /// <param name="ProdId">产品ID</param>
        /// <param name="DrawNum">需求数量</param>
        public DataSet GetCard(int UID, int ProdId, int DrawNum)
        {
            // GetCard does not call CheckNum, so this layer makes no quantity check before a draw.
            return dal.GetCard(UID, ProdId, DrawNum);
        }

        /// <summary>
        /// 批量导入卡密
        /// </summary>
        public int Import(List<ElneVel.Model.CardPwds> listCard)
        {
            return dal.Import(listCard);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ElneVel.Model.CardPwds model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ElneVel.Model.CardPwds model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int CID)
		{
			
			dal.Delete(CID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.CardPwds GetModel(int CID)
		{
			
			return dal.GetModel(CID);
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
		public List<ElneVel.Model.CardPwds> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table is converted; a DataSet with no tables makes Tables[0] throw
			// rather than give an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.CardPwds> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.CardPwds> modelList = new List<ElneVel.Model.CardPwds>();
			int rowsCount = dt.Rows.Count;
			// An empty table skips the loop and returns an empty list, never null.
			if(rowsCount > 0)
			{
				ElneVel.Model.CardPwds model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.CardPwds();
					// A DBNull cell gives an empty string through ToString, so this test leaves
					// the model default for null columns; non-numeric text makes int.Parse throw
					// and stops the whole conversion.
					if(dt.Rows[i]["CID"].ToString()!="")
					{
						model.CID=int.Parse(dt.Rows[i]["CID"].ToString());
					}
					if(dt.Rows[i]["ProdId"].ToString()!="")
					{
						model.ProdId=int.Parse(dt.Rows[i]["ProdId"].ToString());
					}
					// Text columns get no null test, so a DBNull card number or password becomes
					// an empty string, not null.
					model.CardNum=dt.Rows[i]["CardNum"].ToString();
					model.CardPwd=dt.Rows[i]["CardPwd"].ToString();
					if(dt.Rows[i]["Price"].ToString()!="")
					{
						model.Price=decimal.Parse(dt.Rows[i]["Price"].ToString());
					}
					if(dt.Rows[i]["Expire"].ToString()!="")
					{
						// DateTime.Parse and decimal.Parse use the current culture, so the cell
						// text must match that culture's formats.
						model.Expire=DateTime.Parse(dt.Rows[i]["Expire"].ToString());
					}
					if(dt.Rows[i]["EnterTime"].ToString()!="")
					{
						model.EnterTime=DateTime.Parse(dt.Rows[i]["EnterTime"].ToString());
					}
					if(dt.Rows[i]["DrawTime"].ToString()!="")
					{
						model.DrawTime=DateTime.Parse(dt.Rows[i]["DrawTime"].ToString());
					}
					if(dt.Rows[i]["UID"].ToString()!="")
					{
						model.UID=int.Parse(dt.Rows[i]["UID"].ToString());
					}
					if(dt.Rows[i]["IsValidate"].ToString()!="")
					{
						model.IsValidate=int.Parse(dt.Rows[i]["IsValidate"].ToString());
					}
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
