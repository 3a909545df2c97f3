/*
 * Reads and writes rows of the TB_Area table, converting between them and ElneVel.Model.TB_Area
 * objects. Each method builds its statement in a StringBuilder and runs it through
 * DBUtility.DbHelperSQL. Record values are bound as SqlParameters, and Update, Delete and GetModel
 * find their row by AreaCode. The two GetList overloads splice caller-supplied filter and ordering
 * text into the SQL. The class holds no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:TB_Area
    /// </summary>
    public class TB_Area
    {
        public TB_Area()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ElneVel.Model.TB_Area model)
        {
            // Parameters are set by array index below, so their order must match those
            // assignments. Zone is bound as a smallint, so model.Zone must fit in -32768 to 32767
            // or the insert fails.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into TB_Area(");
            strSql.Append("AreaCode,AreaName,ParentAreaCode,Root,Zone,NavigateURL)");
            strSql.Append(" values (");
            strSql.Append("@AreaCode,@AreaName,@ParentAreaCode,@Root,@Zone,@NavigateURL)");
            SqlParameter[] parameters = {
					new SqlParameter("@AreaCode", SqlDbType.VarChar,20),
					new SqlParameter("@AreaName", SqlDbType.NVarChar,20),
					new SqlParameter("@ParentAreaCode", SqlDbType.VarChar,20),
					new SqlParameter("@Root", SqlDbType.Bit,1),
					new SqlParameter("@Zone", SqlDbType.SmallInt,2),
					new SqlParameter("@NavigateURL", SqlDbType.VarChar,100)};
            parameters[0].Value = model.AreaCode;
            parameters[1].Value = model.AreaName;
            parameters[2].Value = model.ParentAreaCode;
            parameters[3].Value = model.Root;
            parameters[4].Value = model.Zone;
            parameters[5].Value = model.NavigateURL;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ElneVel.Model.TB_Area model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update TB_Area set ");
            // AreaCode is both set and matched through the same parameter, so it is only rewritten
            // to its own value. An area's code cannot be changed through this method, and an
            // unknown code updates no row.
            strSql.Append("AreaCode=@AreaCode,");
            strSql.Append("AreaName=@AreaName,");
            strSql.Append("ParentAreaCode=@ParentAreaCode,");
            strSql.Append("Root=@Root,");
            strSql.Append("Zone=@Zone,");
            strSql.Append("NavigateURL=@NavigateURL");
            strSql.Append(" where AreaCode=@AreaCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@AreaCode", SqlDbType.VarChar,20),
					new SqlParameter("@AreaName", SqlDbType.NVarChar,20),
					new SqlParameter("@ParentAreaCode", SqlDbType.VarChar,20),
					new SqlParameter("@Root", SqlDbType.Bit,1),
					new SqlParameter("@Zone", SqlDbType.SmallInt,2),
					new SqlParameter("@NavigateURL", SqlDbType.VarChar,100)};
            parameters[0].Value = model.AreaCode;
            parameters[1].Value = model.AreaName;
            parameters[2].Value = model.ParentAreaCode;
            parameters[3].Value = model.Root;
            parameters[4].Value = model.Zone;
            parameters[5].Value = model.NavigateURL;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string AreaCode)
        {
            // Deletes only the row with this AreaCode; rows that name it as their ParentAreaCode
            // are not touched by this statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TB_Area ");
            strSql.Append(" where AreaCode=@AreaCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@AreaCode", SqlDbType.VarChar,20)			};
            parameters[0].Value = AreaCode;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.TB_Area GetModel(string AreaCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 AreaCode,AreaName,ParentAreaCode,Root,Zone,NavigateURL from TB_Area ");
            strSql.Append(" where AreaCode=@AreaCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@AreaCode", SqlDbType.VarChar,20)			};
            parameters[0].Value = AreaCode;

            ElneVel.Model.TB_Area model = new ElneVel.Model.TB_Area();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // No matching row returns null, not a blank model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                model.AreaCode = ds.Tables[0].Rows[0]["AreaCode"].ToString();
                model.AreaName = ds.Tables[0].Rows[0]["AreaName"].ToString();
                model.ParentAreaCode = ds.Tables[0].Rows[0]["ParentAreaCode"].ToString();
                // Root is a bit, which a DataRow renders as "True" or "False", so the lowercase
                // comparison matches it, and "1" is accepted too. A NULL reads as empty text,
                // skips both branches and leaves the model default; any other non-empty text sets
                // false.
                if (ds.Tables[0].Rows[0]["Root"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["Root"].ToString() == "1") || (ds.Tables[0].Rows[0]["Root"].ToString().ToLower() == "true"))
                    {
                        model.Root = true;
                    }
                    else
                    {
                        model.Root = false;
                    }
                }
                // Zone's smallint value is parsed from its text, e.g. "3" becomes 3; a NULL reads
                // as empty and leaves the model default.
                if (ds.Tables[0].Rows[0]["Zone"].ToString() != "")
                {
                    model.Zone = int.Parse(ds.Tables[0].Rows[0]["Zone"].ToString());
                }
                model.NavigateURL = ds.Tables[0].Rows[0]["NavigateURL"].ToString();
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
            strSql.Append("select AreaCode,AreaName,ParentAreaCode,Root,Zone,NavigateURL ");
            strSql.Append(" FROM TB_Area ");
            // strWhere is a raw SQL predicate added after "where". A blank string means no filter,
            // and a null one throws on Trim.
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
            // Top <= 0 drops TOP. For example, Top=10, strWhere "Root=1" and filedOrder "AreaCode"
            // give "select  top 10 AreaCode,... FROM TB_Area  where Root=1 order by AreaCode".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" AreaCode,AreaName,ParentAreaCode,Root,Zone,NavigateURL ");
            strSql.Append(" FROM TB_Area ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is added unconditionally, so filedOrder must name at least one
            // column or the statement fails.
            strSql.Append(" order by " + filedOrder);
            return DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
