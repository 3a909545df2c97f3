/*
 * Data access for ProductGame rows, which hold cost and price columns, a limit number, status,
 * type, remarks and a BusiId string. Besides the usual insert, update, delete and lookups through
 * DbHelperSQL, it checks that a name is not used by another product. GetModelByBusiId first
 * resolves the lowest matching Id and then loads that row with GetModel. GetModelKM adds the card
 * stock count from CardPwds.CheckNum to the model. Update and Delete return affected-row counts,
 * and the GetModel variants return null when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:ProductGame
    /// </summary>
    public class ProductGame
    {
        public ProductGame()
        { }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // max(Id)+1, or 1 on an empty table. Add does not insert Id, so the database assigns
            // it regardless of this value.
            return DBUtility.DbHelperSQL.GetMaxID("Id", "ProductGame");
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该商品名称(Id以外的商品)
        /// </summary>
        public bool Exists(string prodName, int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ProductGame");
            // Counts rows with the same name but a different Id, so an update can keep its own
            // name. Example: name "A" stored only on Id 3 gives Exists("A", 3) false and
            // Exists("A", 4) true. An Id that matches no row checks the name against every
            // product.
            strSql.Append(" where prodName=@prodName and Id<>@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@prodName", SqlDbType.NVarChar,100),
					new SqlParameter("@Id", SqlDbType.Int,4)};
            parameters[0].Value = prodName;
            parameters[1].Value = Id;

            return DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据,返回新的Id
        /// </summary>
        public int Add(ElneVel.Model.ProductGame model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ProductGame(");
            strSql.Append("BusiId,ClassId,prodName,Cost,Price,FinalPrice,AgentPrice,LimitNum,Statu,PostData2,PostData3,ProdType,Remark)");
            strSql.Append(" values (");
            // Parameters are matched by name in the SQL, but the value assignments below address
            // the array by index, so the array and the assignment lines must be edited together.
            strSql.Append("@BusiId,@ClassId,@prodName,@Cost,@Price,@FinalPrice,@AgentPrice,@LimitNum,@Statu,@PostData2,@PostData3,@ProdType,@Remark)");
            // Returns the new identity as the scalar.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@BusiId", SqlDbType.VarChar,50),
					new SqlParameter("@ClassId", SqlDbType.Int,4),
					new SqlParameter("@prodName", SqlDbType.NVarChar,100),
					new SqlParameter("@Cost", SqlDbType.Money,8),
					new SqlParameter("@Price", SqlDbType.Money,8),
					new SqlParameter("@FinalPrice", SqlDbType.Money,8),
					new SqlParameter("@AgentPrice", SqlDbType.Money,8),
					new SqlParameter("@LimitNum", SqlDbType.Int,4),
					new SqlParameter("@Statu", SqlDbType.NVarChar,20),
					new SqlParameter("@PostData2", SqlDbType.NVarChar,200),
					new SqlParameter("@PostData3", SqlDbType.NVarChar,200),
					new SqlParameter("@ProdType", SqlDbType.NVarChar,20),
					new SqlParameter("@Remark", SqlDbType.NVarChar,200)};
            parameters[0].Value = model.BusiId;
            parameters[1].Value = model.ClassId;
            parameters[2].Value = model.prodName;
            parameters[3].Value = model.Cost;
            parameters[4].Value = model.Price;
            parameters[5].Value = model.FinalPrice;
            parameters[6].Value = model.AgentPrice;
            parameters[7].Value = model.LimitNum;
            parameters[8].Value = model.Statu;
            parameters[9].Value = model.PostData2;
            parameters[10].Value = model.PostData3;
            parameters[11].Value = model.ProdType;
            parameters[12].Value = model.Remark;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY is numeric, hence Convert.ToInt32; 0 means nothing came back.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ElneVel.Model.ProductGame model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ProductGame set ");
            strSql.Append("BusiId=@BusiId,");
            strSql.Append("ClassId=@ClassId,");
            strSql.Append("prodName=@prodName,");
            strSql.Append("Cost=@Cost,");
            strSql.Append("Price=@Price,");
            strSql.Append("FinalPrice=@FinalPrice,");
            strSql.Append("AgentPrice=@AgentPrice,");
            strSql.Append("LimitNum=@LimitNum,");
            strSql.Append("Statu=@Statu,");
            strSql.Append("PostData2=@PostData2,");
            strSql.Append("PostData3=@PostData3,");
            strSql.Append("ProdType=@ProdType,");
            strSql.Append("Remark=@Remark");
            // All thirteen data columns are overwritten for this Id, so fields the model leaves
            // null are written as NULL. Returns the rows affected, 0 when the Id does not exist.
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@BusiId", SqlDbType.VarChar,50),
					new SqlParameter("@ClassId", SqlDbType.Int,4),
					new SqlParameter("@prodName", SqlDbType.NVarChar,100),
					new SqlParameter("@Cost", SqlDbType.Money,8),
					new SqlParameter("@Price", SqlDbType.Money,8),
					new SqlParameter("@FinalPrice", SqlDbType.Money,8),
					new SqlParameter("@AgentPrice", SqlDbType.Money,8),
					new SqlParameter("@LimitNum", SqlDbType.Int,4),
					new SqlParameter("@Statu", SqlDbType.NVarChar,20),
					new SqlParameter("@PostData2", SqlDbType.NVarChar,200),
					new SqlParameter("@PostData3", SqlDbType.NVarChar,200),
					new SqlParameter("@ProdType", SqlDbType.NVarChar,20),
					new SqlParameter("@Remark", SqlDbType.NVarChar,200),
					new SqlParameter("@Id", SqlDbType.Int,4)};
            parameters[0].Value = model.BusiId;
            parameters[1].Value = model.ClassId;
            parameters[2].Value = model.prodName;
            parameters[3].Value = model.Cost;
            parameters[4].Value = model.Price;
            parameters[5].Value = model.FinalPrice;
            parameters[6].Value = model.AgentPrice;
            parameters[7].Value = model.LimitNum;
            parameters[8].Value = model.Statu;
            parameters[9].Value = model.PostData2;
            parameters[10].Value = model.PostData3;
            parameters[11].Value = model.ProdType;
            parameters[12].Value = model.Remark;
            parameters[13].Value = model.Id;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ProductGame ");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = Id;

            // Returns the rows affected, so 0 means no product had this Id.
            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.ProductGame GetModel(int Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Id,BusiId,ClassId,prodName,Cost,Price,FinalPrice,AgentPrice,LimitNum,Statu,PostData2,PostData3,ProdType,Remark from ProductGame ");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = Id;

            ElneVel.Model.ProductGame model = new ElneVel.Model.ProductGame();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // An Id with no row returns null. Numeric columns that are NULL print as empty strings
            // and are skipped, keeping the model defaults, while text columns take the empty
            // string. HouseNum is not set here.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["Id"].ToString() != "")
                {
                    model.Id = int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
                }
                model.BusiId = ds.Tables[0].Rows[0]["BusiId"].ToString();
                if (ds.Tables[0].Rows[0]["ClassId"].ToString() != "")
                {
                    model.ClassId = int.Parse(ds.Tables[0].Rows[0]["ClassId"].ToString());
                }
                model.prodName = ds.Tables[0].Rows[0]["prodName"].ToString();
                if (ds.Tables[0].Rows[0]["Cost"].ToString() != "")
                {
                    model.Cost = decimal.Parse(ds.Tables[0].Rows[0]["Cost"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Price"].ToString() != "")
                {
                    model.Price = decimal.Parse(ds.Tables[0].Rows[0]["Price"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FinalPrice"].ToString() != "")
                {
                    model.FinalPrice = decimal.Parse(ds.Tables[0].Rows[0]["FinalPrice"].ToString());
                }
                if (ds.Tables[0].Rows[0]["AgentPrice"].ToString() != "")
                {
                    model.AgentPrice = decimal.Parse(ds.Tables[0].Rows[0]["AgentPrice"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LimitNum"].ToString() != "")
                {
                    model.LimitNum = int.Parse(ds.Tables[0].Rows[0]["LimitNum"].ToString());
                }
                model.Statu = ds.Tables[0].Rows[0]["Statu"].ToString();
                model.PostData2 = ds.Tables[0].Rows[0]["PostData2"].ToString();
                model.PostData3 = ds.Tables[0].Rows[0]["PostData3"].ToString();
                model.ProdType = ds.Tables[0].Rows[0]["ProdType"].ToString();
                model.Remark = ds.Tables[0].Rows[0]["Remark"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体(HouseNum为该商品有效且未提取的卡密库存)
        /// </summary>
        public ElneVel.Model.ProductGame GetModelKM(int Id)
        {
            // Reuses GetModel for the row, so an unknown Id returns null before the stock query
            // runs.
            ElneVel.Model.ProductGame model = GetModel(Id);
            if (model == null)
            {
                return null;
            }
            // Stock is the count of cards for this product with IsValidate 1 and no UID or
            // DrawTime. For example, 10 valid cards of which 4 have been drawn gives 6. The UID
            // and DrawNum arguments are passed as 0.
            model.HouseNum = new CardPwds().CheckNum(0, Id, 0);
            return model;
        }

        /// <summary>
        /// 商品列表中的具体商品详情
        /// </summary>
        /// <param name="BusiId">上游BusiId</param>
        public ElneVel.Model.ProductGame GetModelByBusiId(string BusiId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Id from ProductGame ");
            // order by Id makes the lowest Id win when several products share a BusiId.
            strSql.Append(" where BusiId=@BusiId order by Id");
            SqlParameter[] parameters = {
					new SqlParameter("@BusiId", SqlDbType.VarChar,50)			};
            parameters[0].Value = BusiId;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return null;
            }
            else
            {
                // A second round trip loads the full row through GetModel. When no product has
                // this BusiId, the method returns null without making it.
                return GetModel(Convert.ToInt32(obj));
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,BusiId,ClassId,prodName,Cost,Price,FinalPrice,AgentPrice,LimitNum,Statu,PostData2,PostData3,ProdType,Remark ");
            strSql.Append(" FROM ProductGame ");
            // strWhere is raw SQL placed after where. A blank string returns all products, and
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
            // A Top of 0 or less omits TOP. The order by is always appended, so filedOrder must be
            // non-empty, e.g. "Id desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Id,BusiId,ClassId,prodName,Cost,Price,FinalPrice,AgentPrice,LimitNum,Statu,PostData2,PostData3,ProdType,Remark ");
            strSql.Append(" FROM ProductGame ");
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
