/*
 * Maps rows of the Products table to and from ElneVel.Model.Products objects, one SQL statement
 * per method. Each method builds its SQL text in a StringBuilder and hands it to
 * DBUtility.DbHelperSQL. Exists, Update, Delete and GetModel find their row through a bound
 * @prodId parameter. The list methods splice caller-supplied where and order-by text straight into
 * the statement. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:Products
    /// </summary>
    public class Products
    {
        public Products()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string prodId)
        {
            // Sends a count query, so the answer comes from DbHelperSQL.Exists without loading the
            // row itself.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Products");
            strSql.Append(" where prodId=@prodId ");
            SqlParameter[] parameters = {
					new SqlParameter("@prodId", SqlDbType.VarChar,50)			};
            parameters[0].Value = prodId;

            return DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ElneVel.Model.Products model)
        {
            // The seven parameters are declared in the same order as the Value assignments below,
            // which set them by array index.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Products(");
            strSql.Append("prodId,prodContent,prodPrice,prodIsptype,prodDelaytimes,prodProvinceid,prodType)");
            strSql.Append(" values (");
            strSql.Append("@prodId,@prodContent,@prodPrice,@prodIsptype,@prodDelaytimes,@prodProvinceid,@prodType)");
            SqlParameter[] parameters = {
					new SqlParameter("@prodId", SqlDbType.VarChar,20),
					new SqlParameter("@prodContent", SqlDbType.Money,8),
					new SqlParameter("@prodPrice", SqlDbType.Money,8),
					new SqlParameter("@prodIsptype", SqlDbType.VarChar,20),
					new SqlParameter("@prodDelaytimes", SqlDbType.VarChar,20),
					new SqlParameter("@prodProvinceid", SqlDbType.VarChar,20),
					new SqlParameter("@prodType", SqlDbType.VarChar,20)};
            // Values are bound by position, so reordering the declarations above without
            // reordering these lines would put fields into the wrong columns.
            parameters[0].Value = model.prodId;
            parameters[1].Value = model.prodContent;
            parameters[2].Value = model.prodPrice;
            parameters[3].Value = model.prodIsptype;
            parameters[4].Value = model.prodDelaytimes;
            parameters[5].Value = model.prodProvinceid;
            parameters[6].Value = model.prodType;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ElneVel.Model.Products model)
        {
            // prodId is not in the SET list and only selects the row, so a product's id cannot be
            // changed here, and an id with no row updates nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Products set ");
            strSql.Append("prodContent=@prodContent,");
            strSql.Append("prodPrice=@prodPrice,");
            strSql.Append("prodIsptype=@prodIsptype,");
            strSql.Append("prodDelaytimes=@prodDelaytimes,");
            strSql.Append("prodProvinceid=@prodProvinceid,");
            strSql.Append("prodType=@prodType");
            strSql.Append(" where prodId=@prodId ");
            SqlParameter[] parameters = {
					new SqlParameter("@prodId", SqlDbType.VarChar,20),
					new SqlParameter("@prodContent", SqlDbType.Money,8),
					new SqlParameter("@prodPrice", SqlDbType.Money,8),
					new SqlParameter("@prodIsptype", SqlDbType.VarChar,20),
					new SqlParameter("@prodDelaytimes", SqlDbType.VarChar,20),
					new SqlParameter("@prodProvinceid", SqlDbType.VarChar,20),
					new SqlParameter("@prodType", SqlDbType.VarChar,20)};
            parameters[0].Value = model.prodId;
            parameters[1].Value = model.prodContent;
            parameters[2].Value = model.prodPrice;
            parameters[3].Value = model.prodIsptype;
            parameters[4].Value = model.prodDelaytimes;
            parameters[5].Value = model.prodProvinceid;
            parameters[6].Value = model.prodType;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string prodId)
        {

            // Removes only the row whose prodId matches; an id with no row deletes nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Products ");
            strSql.Append(" where prodId=@prodId ");
            SqlParameter[] parameters = {
					new SqlParameter("@prodId", SqlDbType.VarChar,50)			};
            parameters[0].Value = prodId;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.Products GetModel(string prodId)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 keeps the result to at most one row even if prodId were duplicated in the
            // table.
            strSql.Append("select  top 1 prodId,prodContent,prodPrice,prodIsptype,prodDelaytimes,prodProvinceid,prodType from Products ");
            strSql.Append(" where prodId=@prodId ");
            SqlParameter[] parameters = {
					new SqlParameter("@prodId", SqlDbType.VarChar,50)			};
            parameters[0].Value = prodId;

            ElneVel.Model.Products model = new ElneVel.Model.Products();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // An empty result returns null rather than a blank model, so callers must null-check.
            if (ds.Tables[0].Rows.Count > 0)
            {
                model.prodId = ds.Tables[0].Rows[0]["prodId"].ToString();
                // A NULL column reads as DBNull, whose ToString() is empty, so the check skips
                // decimal.Parse and the model keeps its default instead of throwing. Otherwise the
                // text is parsed with the current culture, e.g. "12.5000" becomes 12.5000m.
                if (ds.Tables[0].Rows[0]["prodContent"].ToString() != "")
                {
                    model.prodContent = decimal.Parse(ds.Tables[0].Rows[0]["prodContent"].ToString());
                }
                if (ds.Tables[0].Rows[0]["prodPrice"].ToString() != "")
                {
                    model.prodPrice = decimal.Parse(ds.Tables[0].Rows[0]["prodPrice"].ToString());
                }
                // String columns need no guard because a NULL becomes an empty string.
                model.prodIsptype = ds.Tables[0].Rows[0]["prodIsptype"].ToString();
                model.prodDelaytimes = ds.Tables[0].Rows[0]["prodDelaytimes"].ToString();
                model.prodProvinceid = ds.Tables[0].Rows[0]["prodProvinceid"].ToString();
                model.prodType = ds.Tables[0].Rows[0]["prodType"].ToString();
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
            strSql.Append("select prodId,prodContent,prodPrice,prodIsptype,prodDelaytimes,prodProvinceid,prodType ");
            strSql.Append(" FROM Products ");
            // strWhere is appended verbatim as a SQL predicate without its leading "where". A
            // blank string returns every row, and a null one throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        public DataSet GetSelect(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // ProdName is the string concatenation of prodProvinceid and prodIsptype, e.g. "A" and
            // "B" give "AB". Under SQL Server's default settings a NULL in either column makes
            // ProdName NULL. prodPrice is returned under the name Cost.
            strSql.Append("select prodId, prodProvinceid+ prodIsptype AS ProdName,prodContent,prodPrice AS Cost ");
            strSql.Append(" FROM Products ");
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
            // A Top of zero or less omits TOP and returns all matching rows. For example, Top=5, a
            // blank strWhere and filedOrder "prodId" give "select  top 5 prodId,... FROM Products
            // order by prodId".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" prodId,prodContent,prodPrice,prodIsptype,prodDelaytimes,prodProvinceid,prodType ");
            strSql.Append(" FROM Products ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // order by is always appended, so filedOrder must be a non-empty column list; an empty
            // one leaves a dangling "order by" and the query fails.
            strSql.Append(" order by " + filedOrder);
            return DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
