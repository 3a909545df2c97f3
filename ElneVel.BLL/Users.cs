/*
 * Business-layer front for user accounts. Login checks, registration and separate updates for the
 * login password, payment password, security question, order alarm and linked accounts each go to
 * their own data-layer method and return its int result. Every method forwards to a data-access
 * object created per instance without changing its arguments or result. GetModel is overloaded to
 * fetch by numeric UID or by user name. DataTableToList maps the rows of a filtered query's first
 * table into full user models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// Users
	/// </summary>
	public partial class Users
	{
		private readonly ElneVel.DAL.Users dal=new ElneVel.DAL.Users();
		public Users()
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
        /// 检查API 订单来源 https,http账号
        /// </summary>
		public bool Exists(string Value,int UID)
		{
			// Takes a string value together with a UID; which value is compared, and how the UID
			// narrows the check, is decided by the data layer.
			return dal.Exists(Value,UID);
		}


        /// <summary>
        /// 用户登陆
        /// </summary>
        public int CheckLogin(string UserName, string PWD, string UserType)
        {
            // Passes the user name, password and user type unchanged; the data layer sets what the
            // int result means.
            return dal.CheckLogin(UserName, PWD, UserType);
        }


        /// <summary>
        /// 添加用户
        /// </summary>
        public int Add(ElneVel.Model.Users model)
        {
            return dal.Add(model);
        }


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(ElneVel.Model.Users model)
		{
			return dal.Update(model);
		}

        /// <summary>
        /// 更新密码
        /// </summary>
        public int UpdatePwd(ElneVel.Model.Users model)
        {
            // UpdatePwd, UpdatePayPwd, UpdateASK, UpdateAlarm and the bind methods each take a
            // whole model, but the matching data-layer method, not Update, decides which fields
            // are written.
            return dal.UpdatePwd(model);
        }

        /// <summary>
        /// 更新支付密码
        /// </summary>
        public int UpdatePayPwd(ElneVel.Model.Users model)
        {
            return dal.UpdatePayPwd(model);
        }

        /// <summary>
        /// 更新提问密保
        /// </summary>
        public int UpdateASK(ElneVel.Model.Users model)
        {
            return dal.UpdateASK(model);
        }

        /// <summary>
        /// 更新订单短信通知
        /// </summary>
        public int UpdateAlarm(ElneVel.Model.Users model)
        {
            return dal.UpdateAlarm(model);
        }

        /// <summary>
        /// 绑定淘宝账户
        /// </summary>
        public int bindTaobao(ElneVel.Model.Users model)
        {
            return dal.bindTaobao(model);
        }

        /// <summary>
        /// 绑定QQ账户
        /// </summary>
        public int bindQQ(ElneVel.Model.Users model)
        {
            return dal.bindQQ(model);
        }

        /// <summary>
        /// 绑定游啊账户
        /// </summary>
        public int bindYoua(ElneVel.Model.Users model)
        {
            return dal.bindYoua(model);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int UID)
		{
			
			dal.Delete(UID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ElneVel.Model.Users GetModel(int UID)
		{
			
			// Lookup by UID and lookup by UserName are separate overloads; a number passed as a
			// string goes to the name overload.
			return dal.GetModel(UID);
		}

        /// <summary>
        /// 根据用户名 填充Model
        /// </summary>
        public ElneVel.Model.Users GetModel(string UserName)
        {
            return dal.GetModel(UserName);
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
		public List<ElneVel.Model.Users> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// A DataSet with no tables makes Tables[0] throw.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 转换成数据对象
		/// </summary>
		public List<ElneVel.Model.Users> DataTableToList(DataTable dt)
		{
			List<ElneVel.Model.Users> modelList = new List<ElneVel.Model.Users>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount > 0)
			{
				ElneVel.Model.Users model;
				for (int i=0;i<rowsCount;i++)
				{
					model = new ElneVel.Model.Users();
					if(dt.Rows[i]["UID"].ToString()!="")
					{
						model.UID=int.Parse(dt.Rows[i]["UID"].ToString());
					}
					// All text columns, including PWD and PayPwd, are copied as they come from the
					// table; a DBNull value becomes an empty string.
					model.UserName=dt.Rows[i]["UserName"].ToString();
					model.PWD=dt.Rows[i]["PWD"].ToString();
					model.RealName=dt.Rows[i]["RealName"].ToString();
					model.IDCard=dt.Rows[i]["IDCard"].ToString();
					model.Youa=dt.Rows[i]["Youa"].ToString();
					model.Mobile=dt.Rows[i]["Mobile"].ToString();
					model.Email=dt.Rows[i]["Email"].ToString();
					model.TaoBao=dt.Rows[i]["TaoBao"].ToString();
					model.QQ=dt.Rows[i]["QQ"].ToString();
					// Dates parse with DateTime.Parse in the current culture; a null RegDate,
					// ExpireDate or LastLogin leaves the model default.
					if(dt.Rows[i]["RegDate"].ToString()!="")
					{
						model.RegDate=DateTime.Parse(dt.Rows[i]["RegDate"].ToString());
					}
					if(dt.Rows[i]["ExpireDate"].ToString()!="")
					{
						model.ExpireDate=DateTime.Parse(dt.Rows[i]["ExpireDate"].ToString());
					}
					if(dt.Rows[i]["LastLogin"].ToString()!="")
					{
						model.LastLogin=DateTime.Parse(dt.Rows[i]["LastLogin"].ToString());
					}
					if(dt.Rows[i]["ParentUID"].ToString()!="")
					{
						model.ParentUID=int.Parse(dt.Rows[i]["ParentUID"].ToString());
					}
					// Amount and Score are decimals; for example, a cell '15.75' gives 15.75m, and
					// a null cell leaves the default.
					if(dt.Rows[i]["Amount"].ToString()!="")
					{
						model.Amount=decimal.Parse(dt.Rows[i]["Amount"].ToString());
					}
					if(dt.Rows[i]["Score"].ToString()!="")
					{
						model.Score=decimal.Parse(dt.Rows[i]["Score"].ToString());
					}
					if(dt.Rows[i]["Refresh"].ToString()!="")
					{
						model.Refresh=int.Parse(dt.Rows[i]["Refresh"].ToString());
					}
					if(dt.Rows[i]["TimeOut"].ToString()!="")
					{
						model.TimeOut=int.Parse(dt.Rows[i]["TimeOut"].ToString());
					}
					model.TitleKey=dt.Rows[i]["TitleKey"].ToString();
					// Statu is parsed as an int here, unlike in ProductGame, so text that is not a
					// whole number throws.
					if(dt.Rows[i]["Statu"].ToString()!="")
					{
						model.Statu=int.Parse(dt.Rows[i]["Statu"].ToString());
					}
					model.AgentType=dt.Rows[i]["AgentType"].ToString();
					model.Ask=dt.Rows[i]["Ask"].ToString();
					model.Answer=dt.Rows[i]["Answer"].ToString();
					model.PingJia=dt.Rows[i]["PingJia"].ToString();
					model.PayPwd=dt.Rows[i]["PayPwd"].ToString();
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
			// Passes an empty filter string to the single-argument GetList; the data layer decides
			// which rows that returns.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
