/*
 * Data access for the Logs table, where each row records a user id, a time, an operation text, an
 * IP and an address. Every method builds SQL text and passes it to DbHelperSQL, which opens a new
 * connection per call. Add inserts a row and returns the new LogID, with the server filling in the
 * time when none is given. Update and Delete target one LogID, GetModel maps one row to a model,
 * and the GetList overloads return raw DataSets filtered by caller-supplied SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:Logs
    /// </summary>
    public class Logs
    {
        public Logs()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int LogID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Logs");
            strSql.Append(" where LogID=@LogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@LogID", SqlDbType.Int,4)			};
            parameters[0].Value = LogID;

            // True when at least one row has this LogID.
            return DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据,返回新的LogID(未给时间时记为当前时间)
        /// </summary>
        public int Add(ElneVel.Model.Logs model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Logs(");
            strSql.Append("UID,LogTime,Operation,Ip,Address)");
            strSql.Append(" values (");
            // A null LogTime becomes DBNull in PrepareCommand, and isnull then stores the server's
            // getdate(), so logs written without a time still get one.
            strSql.Append("@UID,isnull(@LogTime,getdate()),@Operation,@Ip,@Address)");
            // Returns the new identity as the command's scalar; 0 below means none came back.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@LogTime", SqlDbType.DateTime),
					new SqlParameter("@Operation", SqlDbType.NVarChar,200),
					new SqlParameter("@Ip", SqlDbType.VarChar,50),
					new SqlParameter("@Address", SqlDbType.NVarChar,100)};
            parameters[0].Value = model.UID;
            parameters[1].Value = model.LogTime;
            parameters[2].Value = model.Operation;
            parameters[3].Value = model.Ip;
            parameters[4].Value = model.Address;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY is numeric, hence Convert.ToInt32.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ElneVel.Model.Logs model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Logs set ");
            strSql.Append("UID=@UID,");
            strSql.Append("LogTime=@LogTime,");
            strSql.Append("Operation=@Operation,");
            strSql.Append("Ip=@Ip,");
            strSql.Append("Address=@Address");
            // Rewrites all five data columns of the row with this LogID, so fields left null in
            // the model become NULL. LogTime gets no isnull default here, unlike in Add.
            strSql.Append(" where LogID=@LogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@LogTime", SqlDbType.DateTime),
					new SqlParameter("@Operation", SqlDbType.NVarChar,200),
					new SqlParameter("@Ip", SqlDbType.VarChar,50),
					new SqlParameter("@Address", SqlDbType.NVarChar,100),
					new SqlParameter("@LogID", SqlDbType.Int,4)};
            parameters[0].Value = model.UID;
            parameters[1].Value = model.LogTime;
            parameters[2].Value = model.Operation;
            parameters[3].Value = model.Ip;
            parameters[4].Value = model.Address;
            parameters[5].Value = model.LogID;

            // The affected-row count is dropped; an unknown LogID changes nothing and reports
            // nothing.
            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int LogID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Logs ");
            strSql.Append(" where LogID=@LogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@LogID", SqlDbType.Int,4)			};
            parameters[0].Value = LogID;

            // Delete likewise ignores the count, so a missing LogID is not reported.
            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.Logs GetModel(int LogID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 LogID,UID,LogTime,Operation,Ip,Address from Logs ");
            strSql.Append(" where LogID=@LogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@LogID", SqlDbType.Int,4)			};
            parameters[0].Value = LogID;

            ElneVel.Model.Logs model = new ElneVel.Model.Logs();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // A LogID with no row yields null. Otherwise NULL columns, which are empty after
            // ToString, keep the model defaults, and the string columns take an empty string.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["LogID"].ToString() != "")
                {
                    model.LogID = int.Parse(ds.Tables[0].Rows[0]["LogID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["UID"].ToString() != "")
                {
                    model.UID = int.Parse(ds.Tables[0].Rows[0]["UID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LogTime"].ToString() != "")
                {
                    model.LogTime = DateTime.Parse(ds.Tables[0].Rows[0]["LogTime"].ToString());
                }
                model.Operation = ds.Tables[0].Rows[0]["Operation"].ToString();
                model.Ip = ds.Tables[0].Rows[0]["Ip"].ToString();
                model.Address = ds.Tables[0].Rows[0]["Address"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LogID,UID,LogTime,Operation,Ip,Address ");
            strSql.Append(" FROM Logs ");
            // strWhere goes in verbatim after where. Blank means no filter, and null throws at
            // Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // TOP is added only for a positive Top. The order by is always added, so filedOrder
            // must be a non-empty column list such as "LogTime desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" LogID,UID,LogTime,Operation,Ip,Address ");
            strSql.Append(" FROM Logs ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
