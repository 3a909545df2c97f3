/*
 * Reads and writes rows of the CardPwds table, each with a product id, card number, password,
 * price, expiry and draw fields, through the static DbHelperSQL helpers, so every call opens its
 * own connection. The stock flow has two steps. CheckNum counts cards that are valid, unclaimed
 * and undrawn for a product. GetCard then stamps a batch of those cards with a user and a draw
 * time and reads that batch back in the same round trip. Import feeds a list through Add one card
 * at a time. GetModel maps one row to a model, and the GetList overloads return raw DataSets
 * filtered by caller-supplied SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:CardPwds
    /// </summary>
    public class CardPwds
    {
        public CardPwds()
        { }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Returns max(CID)+1, so a highest CID of 41 gives 42. On an empty table max is NULL,
            // GetSingle turns that into null, and the helper returns 1. Nothing is reserved by
            // this read.
            return DBUtility.DbHelperSQL.GetMaxID("CID", "CardPwds");
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from CardPwds");
            strSql.Append(" where CID=@CID ");
            SqlParameter[] parameters = {
					new SqlParameter("@CID", SqlDbType.Int,4)			};
            parameters[0].Value = CID;

            // True when count(1) is nonzero; a CID with no row gives 0 and so false.
            return DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 检查卡密余额(该产品有效且未提取的卡密数量)
        /// </summary>
        /// <param name="UID">用户ID</param>
        /// <param name="ProdId">产品ID</param>
        /// <param name="DrawNum">需求数量</param>
        public int CheckNum(int UID, int ProdId, int DrawNum)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from CardPwds");
            // A card counts as stock only when all four conditions hold: this product, IsValidate
            // equal to 1, and both UID and DrawTime still NULL. GetCard uses the same filter, so
            // this count matches what it can draw at that moment.
            strSql.Append(" where ProdId=@ProdId and IsValidate=1 and UID is null and DrawTime is null ");
            SqlParameter[] parameters = {
					new SqlParameter("@ProdId", SqlDbType.Int,4)			};
            parameters[0].Value = ProdId;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // Falls back to 0 when the scalar comes back null.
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
        /// 获取卡密(库存足够时提取DrawNum张有效未提取的卡密,记下提取用户和时间;不足时不提取,返回空表)
        /// </summary>
        /// <param name="UID">用户ID</param>
        /// <param name="ProdId">产品ID</param>
        /// <param name="DrawNum">需求数量</param>
        public DataSet GetCard(int UID, int ProdId, int DrawNum)
        {
            // A negative count would put "top -1" into the SQL text, which SQL Server rejects, so
            // it is clamped to 0. With 0 the update stamps no rows.
            if (DrawNum < 0)
            {
                DrawNum = 0;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CardPwds set ");
            strSql.Append("UID=@UID,");
            strSql.Append("DrawTime=@DrawTime");
            // DrawNum is written into the text as a literal because it sits in TOP and in the
            // count comparison. The subquery takes the lowest CIDs first, so stock CIDs 7, 8, 9
            // and 12 with DrawNum 3 stamps 7, 8 and 9.
            strSql.Append(" where CID in (select top " + DrawNum.ToString() + " CID from CardPwds");
            strSql.Append(" where ProdId=@ProdId and IsValidate=1 and UID is null and DrawTime is null order by CID)");
            // All-or-nothing guard: the update applies only when the stock count is at least
            // DrawNum. With 2 cards in stock and DrawNum 3, no row is stamped and the select below
            // finds nothing from this call.
            strSql.Append(" and (select count(1) from CardPwds where ProdId=@ProdId and IsValidate=1 and UID is null and DrawTime is null)>=" + DrawNum.ToString());
            strSql.Append(";select CID,ProdId,CardNum,CardPwd,Price,Expire,EnterTime,DrawTime,UID,IsValidate from CardPwds");
            // The batch is found again by matching both this UID and the exact DrawTime value set
            // by the update, which is why that time is bound once as a parameter and shared by
            // both statements.
            strSql.Append(" where ProdId=@ProdId and UID=@UID and DrawTime=@DrawTime order by CID");
            SqlParameter[] parameters = {
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@DrawTime", SqlDbType.DateTime),
					new SqlParameter("@ProdId", SqlDbType.Int,4)};
            parameters[0].Value = UID;
            // Client clock rather than the server's getdate(), so the same value is written by the
            // update and then matched by the select.
            parameters[1].Value = DateTime.Now;
            parameters[2].Value = ProdId;

            // The update yields no result set, so the select's rows land in Tables[0] of the
            // returned DataSet.
            return DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 批量导入卡密,返回导入的数量
        /// </summary>
        public int Import(List<ElneVel.Model.CardPwds> listCard)
        {
            // Inserts one by one with no transaction. The result is the number of Add calls that
            // returned a positive id. An empty list returns 0, and an exception from any insert
            // ends the loop with the earlier rows already stored.
            int count = 0;
            foreach (ElneVel.Model.CardPwds model in listCard)
            {
                if (Add(model) > 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 增加一条数据,返回新的CID
        /// </summary>
        public int Add(ElneVel.Model.CardPwds model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into CardPwds(");
            strSql.Append("ProdId,CardNum,CardPwd,Price,Expire,EnterTime,DrawTime,UID,IsValidate)");
            strSql.Append(" values (");
            // isnull gives a null EnterTime the server's current time and a null IsValidate the
            // value 1, which CheckNum and GetCard treat as drawable. PrepareCommand has already
            // turned C# nulls into DBNull.
            strSql.Append("@ProdId,@CardNum,@CardPwd,@Price,@Expire,isnull(@EnterTime,getdate()),@DrawTime,@UID,isnull(@IsValidate,1))");
            // The second statement returns the new identity, which GetSingle reads as the scalar
            // result.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ProdId", SqlDbType.Int,4),
					new SqlParameter("@CardNum", SqlDbType.VarChar,50),
					new SqlParameter("@CardPwd", SqlDbType.VarChar,50),
					new SqlParameter("@Price", SqlDbType.Money,8),
					new SqlParameter("@Expire", SqlDbType.DateTime),
					new SqlParameter("@EnterTime", SqlDbType.DateTime),
					new SqlParameter("@DrawTime", SqlDbType.DateTime),
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@IsValidate", SqlDbType.Int,4)};
            parameters[0].Value = model.ProdId;
            parameters[1].Value = model.CardNum;
            parameters[2].Value = model.CardPwd;
            parameters[3].Value = model.Price;
            parameters[4].Value = model.Expire;
            parameters[5].Value = model.EnterTime;
            parameters[6].Value = model.DrawTime;
            parameters[7].Value = model.UID;
            parameters[8].Value = model.IsValidate;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY arrives as a numeric value, so Convert.ToInt32 is used rather than a
                // cast; 0 above means no id came back.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ElneVel.Model.CardPwds model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CardPwds set ");
            strSql.Append("ProdId=@ProdId,");
            strSql.Append("CardNum=@CardNum,");
            strSql.Append("CardPwd=@CardPwd,");
            strSql.Append("Price=@Price,");
            strSql.Append("Expire=@Expire,");
            strSql.Append("EnterTime=@EnterTime,");
            strSql.Append("DrawTime=@DrawTime,");
            strSql.Append("UID=@UID,");
            strSql.Append("IsValidate=@IsValidate");
            // Overwrites every column of the row with this CID, including UID and DrawTime. A
            // model carrying null UID and DrawTime with IsValidate 1 therefore puts the card back
            // into the stock that CheckNum counts.
            strSql.Append(" where CID=@CID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ProdId", SqlDbType.Int,4),
					new SqlParameter("@CardNum", SqlDbType.VarChar,50),
					new SqlParameter("@CardPwd", SqlDbType.VarChar,50),
					new SqlParameter("@Price", SqlDbType.Money,8),
					new SqlParameter("@Expire", SqlDbType.DateTime),
					new SqlParameter("@EnterTime", SqlDbType.DateTime),
					new SqlParameter("@DrawTime", SqlDbType.DateTime),
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@IsValidate", SqlDbType.Int,4),
					new SqlParameter("@CID", SqlDbType.Int,4)};
            parameters[0].Value = model.ProdId;
            parameters[1].Value = model.CardNum;
            parameters[2].Value = model.CardPwd;
            parameters[3].Value = model.Price;
            parameters[4].Value = model.Expire;
            parameters[5].Value = model.EnterTime;
            parameters[6].Value = model.DrawTime;
            parameters[7].Value = model.UID;
            parameters[8].Value = model.IsValidate;
            parameters[9].Value = model.CID;

            // The affected-row count from ExecuteSql is discarded, so a CID that matches nothing
            // goes unreported.
            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int CID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from CardPwds ");
            strSql.Append(" where CID=@CID ");
            SqlParameter[] parameters = {
					new SqlParameter("@CID", SqlDbType.Int,4)			};
            parameters[0].Value = CID;

            // A missing CID deletes nothing and reports nothing.
            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.CardPwds GetModel(int CID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 CID,ProdId,CardNum,CardPwd,Price,Expire,EnterTime,DrawTime,UID,IsValidate from CardPwds ");
            strSql.Append(" where CID=@CID ");
            SqlParameter[] parameters = {
					new SqlParameter("@CID", SqlDbType.Int,4)			};
            parameters[0].Value = CID;

            ElneVel.Model.CardPwds model = new ElneVel.Model.CardPwds();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // When no row has this CID, the method returns null instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column prints as an empty string, so each check leaves the model's
                // default for NULL columns. The string columns take the empty string directly.
                if (ds.Tables[0].Rows[0]["CID"].ToString() != "")
                {
                    model.CID = int.Parse(ds.Tables[0].Rows[0]["CID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ProdId"].ToString() != "")
                {
                    model.ProdId = int.Parse(ds.Tables[0].Rows[0]["ProdId"].ToString());
                }
                model.CardNum = ds.Tables[0].Rows[0]["CardNum"].ToString();
                model.CardPwd = ds.Tables[0].Rows[0]["CardPwd"].ToString();
                if (ds.Tables[0].Rows[0]["Price"].ToString() != "")
                {
                    model.Price = decimal.Parse(ds.Tables[0].Rows[0]["Price"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Expire"].ToString() != "")
                {
                    model.Expire = DateTime.Parse(ds.Tables[0].Rows[0]["Expire"].ToString());
                }
                if (ds.Tables[0].Rows[0]["EnterTime"].ToString() != "")
                {
                    model.EnterTime = DateTime.Parse(ds.Tables[0].Rows[0]["EnterTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["DrawTime"].ToString() != "")
                {
                    model.DrawTime = DateTime.Parse(ds.Tables[0].Rows[0]["DrawTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["UID"].ToString() != "")
                {
                    model.UID = int.Parse(ds.Tables[0].Rows[0]["UID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["IsValidate"].ToString() != "")
                {
                    model.IsValidate = int.Parse(ds.Tables[0].Rows[0]["IsValidate"].ToString());
                }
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
            strSql.Append("select CID,ProdId,CardNum,CardPwd,Price,Expire,EnterTime,DrawTime,UID,IsValidate ");
            strSql.Append(" FROM CardPwds ");
            // strWhere is raw SQL condition text placed after where. A blank string returns the
            // whole table, and null fails at Trim.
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
            // A Top of 0 or less omits the TOP clause and returns all matching rows. filedOrder is
            // always appended after order by, so it must name at least one column.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" CID,ProdId,CardNum,CardPwd,Price,Expire,EnterTime,DrawTime,UID,IsValidate ");
            strSql.Append(" FROM CardPwds ");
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
