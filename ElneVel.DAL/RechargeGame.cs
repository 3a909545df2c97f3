/*
 * Inserts one game recharge record into the RechargeGame table and returns the identity the
 * database assigned to it. The class holds no state: Add builds the INSERT text, binds each model
 * property to a typed parameter, and sends the batch through DBUtility.DbHelperSQL.GetSingle,
 * whose scalar result becomes the returned id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:RechargeGame 游戏充值记录
    /// </summary>
    public class RechargeGame
    {
        public RechargeGame()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据,返回新的Id
        /// </summary>
        public int Add(ElneVel.Model.RechargeGame model)
        {
            // The INSERT and a trailing select @@IDENTITY are sent as one batch, so the single
            // scalar the helper reads back is the identity generated by that same insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RechargeGame(");
            strSql.Append("UID,prodId,prodName,Account,UnitPrice,FacePrice,Num,TotalMoney,ServiceName,Remark,RechargeType,SubmitTime,RechargeTime,Statu,BusiId,PostData2,PostData3)");
            strSql.Append(" values (");
            strSql.Append("@UID,@prodId,@prodName,@Account,@UnitPrice,@FacePrice,@Num,@TotalMoney,@ServiceName,@Remark,@RechargeType,@SubmitTime,@RechargeTime,@Statu,@BusiId,@PostData2,@PostData3)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@prodId", SqlDbType.Int,4),
					new SqlParameter("@prodName", SqlDbType.NVarChar,100),
					new SqlParameter("@Account", SqlDbType.NVarChar,50),
					new SqlParameter("@UnitPrice", SqlDbType.Money,8),
					new SqlParameter("@FacePrice", SqlDbType.Money,8),
					new SqlParameter("@Num", SqlDbType.Int,4),
					new SqlParameter("@TotalMoney", SqlDbType.Money,8),
					new SqlParameter("@ServiceName", SqlDbType.NVarChar,50),
					new SqlParameter("@Remark", SqlDbType.NVarChar,200),
					new SqlParameter("@RechargeType", SqlDbType.NVarChar,20),
					new SqlParameter("@SubmitTime", SqlDbType.DateTime),
					new SqlParameter("@RechargeTime", SqlDbType.DateTime),
					new SqlParameter("@Statu", SqlDbType.Int,4),
					new SqlParameter("@BusiId", SqlDbType.VarChar,50),
					new SqlParameter("@PostData2", SqlDbType.NVarChar,200),
					new SqlParameter("@PostData3", SqlDbType.NVarChar,200)};
            // Values are bound by array position, so each index here must match the declaration
            // order above. Adding a column means changing the column list, the values list, the
            // array and these assignments together.
            parameters[0].Value = model.UID;
            parameters[1].Value = model.prodId;
            parameters[2].Value = model.prodName;
            parameters[3].Value = model.Account;
            parameters[4].Value = model.UnitPrice;
            parameters[5].Value = model.FacePrice;
            parameters[6].Value = model.Num;
            parameters[7].Value = model.TotalMoney;
            parameters[8].Value = model.ServiceName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.RechargeType;
            parameters[11].Value = model.SubmitTime;
            parameters[12].Value = model.RechargeTime;
            parameters[13].Value = model.Statu;
            parameters[14].Value = model.BusiId;
            parameters[15].Value = model.PostData2;
            parameters[16].Value = model.PostData3;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar is reported as 0, so callers treat 0 as no id. Otherwise
            // Convert.ToInt32 narrows the numeric @@IDENTITY value to int, e.g. 1052 stays 1052.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        #endregion  BasicMethod
    }
}
