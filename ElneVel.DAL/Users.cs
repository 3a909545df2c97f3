/*
 * Reads and writes rows of the Users table, with each method building one SQL statement and
 * passing it to the static DBUtility.DbHelperSQL helper; no instance state is kept between calls.
 * Values are bound as typed SqlParameters, except the GetList filter and order text, which is
 * spliced straight into the statement. The general Update leaves PWD, PayPwd, Ask and Answer
 * alone, so those change only through UpdatePwd, UpdatePayPwd and UpdateASK. GetModel by name
 * first resolves a UID and then reuses GetModel by id, which also joins in the parent account's
 * name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace ElneVel.DAL
{
    /// <summary>
    /// 数据访问类:Users
    /// </summary>
    public class Users
    {
        public Users()
        { }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the UID column and the Users table name to the helper and returns its integer
            // result unchanged; no model data is read here.
            return DBUtility.DbHelperSQL.GetMaxID("UID", "Users");
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该用户名(UID以外的用户;UID传0时检查账户是否存在)
        /// </summary>
        public bool Exists(string Value, int UID)
        {
            // Counts users who hold this name and whose UID differs from the one given, so an
            // account renaming itself is not counted against itself. Example: Exists("abc", 5) is
            // true only if some user other than 5 is named abc. With UID 0, every row named abc
            // counts unless a row itself has UID 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Users");
            strSql.Append(" where UserName=@UserName and UID<>@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = Value;
            parameters[1].Value = UID;

            return DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 用户登陆,成功返回UID,失败返回0
        /// </summary>
        public int CheckLogin(string UserName, string PWD, string UserType)
        {
            // Login succeeds only when name, password and AgentType all match. UserType is
            // compared to the AgentType column, so a valid name and password under another account
            // type still yields 0. The password is compared exactly as passed, so callers must
            // supply it in the same form it was stored by Add or UpdatePwd.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 UID from Users");
            strSql.Append(" where UserName=@UserName and PWD=@PWD and AgentType=@AgentType ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PWD", SqlDbType.VarChar,50),
					new SqlParameter("@AgentType", SqlDbType.NVarChar,20)};
            parameters[0].Value = UserName;
            parameters[1].Value = PWD;
            parameters[2].Value = UserType;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // No matching row gives a null scalar and thus 0; top 1 keeps the result to a single
            // UID even if several rows match.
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
        /// 增加一条数据,返回新的UID
        /// </summary>
        public int Add(ElneVel.Model.Users model)
        {
            // The isnull wrappers fill in values when a parameter arrives as SQL NULL: RegDate
            // becomes the server's getdate(), Amount and Score become 0, Refresh becomes 60 and
            // TimeOut becomes 30. For example, a model whose Refresh binds NULL is stored with
            // Refresh 60. The batch ends with select @@IDENTITY so the new UID comes back in the
            // same call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Users(");
            strSql.Append("UserName,PWD,RealName,IDCard,Youa,Mobile,Email,TaoBao,QQ,RegDate,ExpireDate,LastLogin,ParentUID,Amount,Score,Refresh,TimeOut,TitleKey,Statu,AgentType,Ask,Answer,PingJia,PayPwd,Alarm)");
            strSql.Append(" values (");
            strSql.Append("@UserName,@PWD,@RealName,@IDCard,@Youa,@Mobile,@Email,@TaoBao,@QQ,isnull(@RegDate,getdate()),@ExpireDate,@LastLogin,@ParentUID,isnull(@Amount,0),isnull(@Score,0),isnull(@Refresh,60),isnull(@TimeOut,30),@TitleKey,@Statu,@AgentType,@Ask,@Answer,@PingJia,@PayPwd,@Alarm)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PWD", SqlDbType.VarChar,50),
					new SqlParameter("@RealName", SqlDbType.NVarChar,20),
					new SqlParameter("@IDCard", SqlDbType.VarChar,20),
					new SqlParameter("@Youa", SqlDbType.NVarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,20),
					new SqlParameter("@Email", SqlDbType.VarChar,50),
					new SqlParameter("@TaoBao", SqlDbType.NVarChar,50),
					new SqlParameter("@QQ", SqlDbType.VarChar,20),
					new SqlParameter("@RegDate", SqlDbType.DateTime),
					new SqlParameter("@ExpireDate", SqlDbType.DateTime),
					new SqlParameter("@LastLogin", SqlDbType.DateTime),
					new SqlParameter("@ParentUID", SqlDbType.Int,4),
					new SqlParameter("@Amount", SqlDbType.Money,8),
					new SqlParameter("@Score", SqlDbType.Money,8),
					new SqlParameter("@Refresh", SqlDbType.Int,4),
					new SqlParameter("@TimeOut", SqlDbType.Int,4),
					new SqlParameter("@TitleKey", SqlDbType.NVarChar,50),
					new SqlParameter("@Statu", SqlDbType.Int,4),
					new SqlParameter("@AgentType", SqlDbType.NVarChar,20),
					new SqlParameter("@Ask", SqlDbType.NVarChar,100),
					new SqlParameter("@Answer", SqlDbType.NVarChar,100),
					new SqlParameter("@PingJia", SqlDbType.NVarChar,200),
					new SqlParameter("@PayPwd", SqlDbType.VarChar,50),
					new SqlParameter("@Alarm", SqlDbType.Int,4)};
            // Assignments go by array position and must follow the declaration order above (index
            // 9 is @RegDate, index 24 is @Alarm). A column added to the INSERT needs a matching
            // entry in the column list, the values list, the array and here.
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.PWD;
            parameters[2].Value = model.RealName;
            parameters[3].Value = model.IDCard;
            parameters[4].Value = model.Youa;
            parameters[5].Value = model.Mobile;
            parameters[6].Value = model.Email;
            parameters[7].Value = model.TaoBao;
            parameters[8].Value = model.QQ;
            parameters[9].Value = model.RegDate;
            parameters[10].Value = model.ExpireDate;
            parameters[11].Value = model.LastLogin;
            parameters[12].Value = model.ParentUID;
            parameters[13].Value = model.Amount;
            parameters[14].Value = model.Score;
            parameters[15].Value = model.Refresh;
            parameters[16].Value = model.TimeOut;
            parameters[17].Value = model.TitleKey;
            parameters[18].Value = model.Statu;
            parameters[19].Value = model.AgentType;
            parameters[20].Value = model.Ask;
            parameters[21].Value = model.Answer;
            parameters[22].Value = model.PingJia;
            parameters[23].Value = model.PayPwd;
            parameters[24].Value = model.Alarm;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar is reported as 0, so 0 stands for no new UID; otherwise the identity
            // value is narrowed to int.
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
        /// 更新一条数据(登陆密码、支付密码、密保由各自的方法更新)
        /// </summary>
        public int Update(ElneVel.Model.Users model)
        {
            // Overwrites every listed column from the model in one statement, so the model must
            // carry current values for all of them, normally by loading it with GetModel first. A
            // property left at its default is written as that default, including Amount and Score.
            // PWD, PayPwd, Ask and Answer are absent from the SET list and keep their stored
            // values. Unlike Add, no isnull defaults apply here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("UserName=@UserName,");
            strSql.Append("RealName=@RealName,");
            strSql.Append("IDCard=@IDCard,");
            strSql.Append("Youa=@Youa,");
            strSql.Append("Mobile=@Mobile,");
            strSql.Append("Email=@Email,");
            strSql.Append("TaoBao=@TaoBao,");
            strSql.Append("QQ=@QQ,");
            strSql.Append("RegDate=@RegDate,");
            strSql.Append("ExpireDate=@ExpireDate,");
            strSql.Append("LastLogin=@LastLogin,");
            strSql.Append("ParentUID=@ParentUID,");
            strSql.Append("Amount=@Amount,");
            strSql.Append("Score=@Score,");
            strSql.Append("Refresh=@Refresh,");
            strSql.Append("TimeOut=@TimeOut,");
            strSql.Append("TitleKey=@TitleKey,");
            strSql.Append("Statu=@Statu,");
            strSql.Append("AgentType=@AgentType,");
            strSql.Append("PingJia=@PingJia,");
            strSql.Append("Alarm=@Alarm");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@RealName", SqlDbType.NVarChar,20),
					new SqlParameter("@IDCard", SqlDbType.VarChar,20),
					new SqlParameter("@Youa", SqlDbType.NVarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,20),
					new SqlParameter("@Email", SqlDbType.VarChar,50),
					new SqlParameter("@TaoBao", SqlDbType.NVarChar,50),
					new SqlParameter("@QQ", SqlDbType.VarChar,20),
					new SqlParameter("@RegDate", SqlDbType.DateTime),
					new SqlParameter("@ExpireDate", SqlDbType.DateTime),
					new SqlParameter("@LastLogin", SqlDbType.DateTime),
					new SqlParameter("@ParentUID", SqlDbType.Int,4),
					new SqlParameter("@Amount", SqlDbType.Money,8),
					new SqlParameter("@Score", SqlDbType.Money,8),
					new SqlParameter("@Refresh", SqlDbType.Int,4),
					new SqlParameter("@TimeOut", SqlDbType.Int,4),
					new SqlParameter("@TitleKey", SqlDbType.NVarChar,50),
					new SqlParameter("@Statu", SqlDbType.Int,4),
					new SqlParameter("@AgentType", SqlDbType.NVarChar,20),
					new SqlParameter("@PingJia", SqlDbType.NVarChar,200),
					new SqlParameter("@Alarm", SqlDbType.Int,4),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            // Index 21 is @UID, the last parameter, which selects the row; the other indexes
            // follow the SET order above.
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.RealName;
            parameters[2].Value = model.IDCard;
            parameters[3].Value = model.Youa;
            parameters[4].Value = model.Mobile;
            parameters[5].Value = model.Email;
            parameters[6].Value = model.TaoBao;
            parameters[7].Value = model.QQ;
            parameters[8].Value = model.RegDate;
            parameters[9].Value = model.ExpireDate;
            parameters[10].Value = model.LastLogin;
            parameters[11].Value = model.ParentUID;
            parameters[12].Value = model.Amount;
            parameters[13].Value = model.Score;
            parameters[14].Value = model.Refresh;
            parameters[15].Value = model.TimeOut;
            parameters[16].Value = model.TitleKey;
            parameters[17].Value = model.Statu;
            parameters[18].Value = model.AgentType;
            parameters[19].Value = model.PingJia;
            parameters[20].Value = model.Alarm;
            parameters[21].Value = model.UID;

            // Returns the helper's integer result for the statement as is; a UID that matches no
            // row changes nothing.
            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新密码
        /// </summary>
        public int UpdatePwd(ElneVel.Model.Users model)
        {
            // Changes only the login password of the row with model.UID, reading only PWD and UID
            // from the model. The value is written exactly as given, so it must be in the form
            // CheckLogin will later compare against.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("PWD=@PWD");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@PWD", SqlDbType.VarChar,50),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.PWD;
            parameters[1].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新支付密码
        /// </summary>
        public int UpdatePayPwd(ElneVel.Model.Users model)
        {
            // Writes only PayPwd for model.UID; every other column, including the login password,
            // keeps its stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("PayPwd=@PayPwd");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@PayPwd", SqlDbType.VarChar,50),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.PayPwd;
            parameters[1].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新提问密保
        /// </summary>
        public int UpdateASK(ElneVel.Model.Users model)
        {
            // Sets the security question and its answer together in one statement, so this method
            // cannot leave the pair half-updated.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("Ask=@Ask,");
            strSql.Append("Answer=@Answer");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Ask", SqlDbType.NVarChar,100),
					new SqlParameter("@Answer", SqlDbType.NVarChar,100),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.Ask;
            parameters[1].Value = model.Answer;
            parameters[2].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新订单短信通知
        /// </summary>
        public int UpdateAlarm(ElneVel.Model.Users model)
        {
            // Writes only the Alarm integer for model.UID; Update also writes Alarm, so both paths
            // change this column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("Alarm=@Alarm");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Alarm", SqlDbType.Int,4),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.Alarm;
            parameters[1].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 绑定淘宝账户
        /// </summary>
        public int bindTaobao(ElneVel.Model.Users model)
        {
            // Binds model.TaoBao to the row with model.UID and touches no other column; the
            // NVarChar size of 50 matches the one used by Add and Update.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("TaoBao=@TaoBao");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@TaoBao", SqlDbType.NVarChar,50),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.TaoBao;
            parameters[1].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 绑定QQ账户
        /// </summary>
        public int bindQQ(ElneVel.Model.Users model)
        {
            // Stores model.QQ for model.UID as VarChar 20, the same size Add and Update use for
            // this column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("QQ=@QQ");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@QQ", SqlDbType.VarChar,20),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.QQ;
            parameters[1].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 绑定游啊账户
        /// </summary>
        public int bindYoua(ElneVel.Model.Users model)
        {
            // Stores model.Youa for model.UID alone, following the same one-column pattern as the
            // other binding methods.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("Youa=@Youa");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Youa", SqlDbType.NVarChar,50),
					new SqlParameter("@UID", SqlDbType.Int,4)};
            parameters[0].Value = model.Youa;
            parameters[1].Value = model.UID;

            return DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int UID)
        {

            // Removes the row with this UID; the helper's result is discarded, so callers get no
            // indication of whether a row existed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Users ");
            strSql.Append(" where UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@UID", SqlDbType.Int,4)			};
            parameters[0].Value = UID;

            DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ElneVel.Model.Users GetModel(int UID)
        {

            // Joins Users to itself on ParentUID so one query also yields the parent's UserName as
            // ParentName. The left join keeps users with no parent or a missing parent row; their
            // ParentName comes back NULL and ends up as an empty string.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 u.UID,u.UserName,u.PWD,u.RealName,u.IDCard,u.Youa,u.Mobile,u.Email,u.TaoBao,u.QQ,u.RegDate,u.ExpireDate,u.LastLogin,u.ParentUID,p.UserName as ParentName,u.Amount,u.Score,u.Refresh,u.TimeOut,u.TitleKey,u.Statu,u.AgentType,u.Ask,u.Answer,u.PingJia,u.PayPwd,u.Alarm ");
            strSql.Append(" from Users u left join Users p on u.ParentUID=p.UID ");
            strSql.Append(" where u.UID=@UID ");
            SqlParameter[] parameters = {
					new SqlParameter("@UID", SqlDbType.Int,4)			};
            parameters[0].Value = UID;

            ElneVel.Model.Users model = new ElneVel.Model.Users();
            DataSet ds = DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            // No row for this UID returns null rather than an empty model; the model is built only
            // from the first row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull.ToString() gives an empty string, so each empty-string check skips NULL
                // columns and leaves that property at the model's own default instead of letting
                // Parse throw.
                if (ds.Tables[0].Rows[0]["UID"].ToString() != "")
                {
                    model.UID = int.Parse(ds.Tables[0].Rows[0]["UID"].ToString());
                }
                // String columns are copied through ToString without checks, so NULL text columns
                // become empty strings rather than null.
                model.UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                model.PWD = ds.Tables[0].Rows[0]["PWD"].ToString();
                model.RealName = ds.Tables[0].Rows[0]["RealName"].ToString();
                model.IDCard = ds.Tables[0].Rows[0]["IDCard"].ToString();
                model.Youa = ds.Tables[0].Rows[0]["Youa"].ToString();
                model.Mobile = ds.Tables[0].Rows[0]["Mobile"].ToString();
                model.Email = ds.Tables[0].Rows[0]["Email"].ToString();
                model.TaoBao = ds.Tables[0].Rows[0]["TaoBao"].ToString();
                model.QQ = ds.Tables[0].Rows[0]["QQ"].ToString();
                if (ds.Tables[0].Rows[0]["RegDate"].ToString() != "")
                {
                    model.RegDate = DateTime.Parse(ds.Tables[0].Rows[0]["RegDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ExpireDate"].ToString() != "")
                {
                    model.ExpireDate = DateTime.Parse(ds.Tables[0].Rows[0]["ExpireDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LastLogin"].ToString() != "")
                {
                    model.LastLogin = DateTime.Parse(ds.Tables[0].Rows[0]["LastLogin"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ParentUID"].ToString() != "")
                {
                    model.ParentUID = int.Parse(ds.Tables[0].Rows[0]["ParentUID"].ToString());
                }
                model.ParentName = ds.Tables[0].Rows[0]["ParentName"].ToString();
                if (ds.Tables[0].Rows[0]["Amount"].ToString() != "")
                {
                    // Money values go through their string form before decimal.Parse, e.g. a
                    // stored 12.5000 becomes 12.5000m.
                    model.Amount = decimal.Parse(ds.Tables[0].Rows[0]["Amount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Score"].ToString() != "")
                {
                    model.Score = decimal.Parse(ds.Tables[0].Rows[0]["Score"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Refresh"].ToString() != "")
                {
                    model.Refresh = int.Parse(ds.Tables[0].Rows[0]["Refresh"].ToString());
                }
                if (ds.Tables[0].Rows[0]["TimeOut"].ToString() != "")
                {
                    model.TimeOut = int.Parse(ds.Tables[0].Rows[0]["TimeOut"].ToString());
                }
                model.TitleKey = ds.Tables[0].Rows[0]["TitleKey"].ToString();
                if (ds.Tables[0].Rows[0]["Statu"].ToString() != "")
                {
                    model.Statu = int.Parse(ds.Tables[0].Rows[0]["Statu"].ToString());
                }
                model.AgentType = ds.Tables[0].Rows[0]["AgentType"].ToString();
                model.Ask = ds.Tables[0].Rows[0]["Ask"].ToString();
                model.Answer = ds.Tables[0].Rows[0]["Answer"].ToString();
                model.PingJia = ds.Tables[0].Rows[0]["PingJia"].ToString();
                // PayPwd and PWD are loaded into the model as well, so a model fetched here and
                // passed back to Update, UpdatePwd or UpdatePayPwd carries the stored values.
                model.PayPwd = ds.Tables[0].Rows[0]["PayPwd"].ToString();
                if (ds.Tables[0].Rows[0]["Alarm"].ToString() != "")
                {
                    model.Alarm = int.Parse(ds.Tables[0].Rows[0]["Alarm"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户名 填充Model
        /// </summary>
        public ElneVel.Model.Users GetModel(string UserName)
        {
            // Makes two round trips: the first finds a UID for the name, then GetModel(int) loads
            // the full row with ParentName. An unknown name returns null, and if the row
            // disappears between the calls, the second lookup also returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 UID from Users ");
            strSql.Append(" where UserName=@UserName ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)			};
            parameters[0].Value = UserName;

            object obj = DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return null;
            }
            else
            {
                return GetModel(Convert.ToInt32(obj));
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after where and must not be null, since Trim is called
            // on it; an empty or whitespace-only string returns all users. Unlike GetModel, no
            // ParentName column is produced.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UID,UserName,PWD,RealName,IDCard,Youa,Mobile,Email,TaoBao,QQ,RegDate,ExpireDate,LastLogin,ParentUID,Amount,Score,Refresh,TimeOut,TitleKey,Statu,AgentType,Ask,Answer,PingJia,PayPwd,Alarm ");
            strSql.Append(" FROM Users ");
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
            // A Top above 0 adds a TOP clause, e.g. Top 10 gives select top 10 UID,...; 0 or a
            // negative value returns every matching row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" UID,UserName,PWD,RealName,IDCard,Youa,Mobile,Email,TaoBao,QQ,RegDate,ExpireDate,LastLogin,ParentUID,Amount,Score,Refresh,TimeOut,TitleKey,Statu,AgentType,Ask,Answer,PingJia,PayPwd,Alarm ");
            strSql.Append(" FROM Users ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is always appended after order by, so it must name at least one column;
            // an empty string leaves order by with nothing after it and the statement fails.
            strSql.Append(" order by " + filedOrder);
            return DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
