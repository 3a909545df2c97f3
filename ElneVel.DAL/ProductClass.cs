/*
 * Data access for product categories: rows in ProductClass with an Id and a ClassName. Each method
 * builds SQL text and runs it through DbHelperSQL on a fresh connection. Add returns the new
 * identity, and Update and Delete return the affected-row count so callers can tell whether the Id
 * existed. GetModel returns one row as a model or null, and the GetList overloads return raw
 * DataSets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:ProductClass 商品类别
    /// </summary>
    public class ProductClass
    {
        public ProductClass()
        { }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The largest Id plus one, or 1 for an empty table; a largest Id of 5 gives 6. Add
            // inserts only ClassName, so the database assigns Id, not this value.
            return DBUtility.DbHelperSQL.GetMaxID("Id", "ProductClass");
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ProductClass");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = Id;

            // True when a row has this Id.
            return DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据,返回新的Id
        /// </summary>
        public int Add(ElneVel.Model.ProductClass model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ProductClass(");
            strSql.Append("ClassName)");
            strSql.Append(" values (");
            strSql.Append("@ClassName)");
            // The new identity is returned as the scalar; 0 if none comes back.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ClassName", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.ClassName;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ElneVel.Model.ProductClass model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ProductClass set ");
            strSql.Append("ClassName=@ClassName");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ClassName", SqlDbType.NVarChar,50),
					new SqlParameter("@Id", SqlDbType.Int,4)};
            parameters[0].Value = model.ClassName;
            parameters[1].Value = model.Id;

            // Returns the rows affected: 0 when the Id is missing.
            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ProductClass ");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = Id;

            // Returns 0 when no row had this Id.
            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.ProductClass GetModel(int Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Id,ClassName from ProductClass ");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = Id;

            ElneVel.Model.ProductClass model = new ElneVel.Model.ProductClass();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // An Id with no row returns null. A NULL Id leaves the model default, and ClassName
            // takes an empty string for NULL.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["Id"].ToString() != "")
                {
                    model.Id = int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
                }
                model.ClassName = ds.Tables[0].Rows[0]["ClassName"].ToString();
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
            strSql.Append("select Id,ClassName ");
            strSql.Append(" FROM ProductClass ");
            // strWhere is raw SQL placed after where. A blank string returns every category, and
            // null throws at Trim.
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
            // A Top of 0 or less means no limit. filedOrder follows order by unconditionally and
            // must be non-empty, e.g. "Id asc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Id,ClassName ");
            strSql.Append(" FROM ProductClass ");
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
