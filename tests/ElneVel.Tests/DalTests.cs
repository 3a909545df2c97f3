// Tests of DBUtility.DbHelperSQL against the SQL Server stand-in (Products and TB_Area: BllTests).
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace ElneVel.Tests
{
    [Collection("db")]
    public class DalTests
    {
        /// <summary>
        /// Checks three things at once: GetSingle returns the value of the batch's trailing select,
        /// here the identity of the inserted row; a DBNull parameter is stored as SQL NULL; and a
        /// DateTime value reads back unchanged.
        /// </summary>
        [Fact]
        public void Insert_returns_identity_and_wrong_statement_raises_SqlException()
        {
            var when = new DateTime(2010, 5, 6, 7, 8, 9);
            object id = DBUtility.DbHelperSQL.GetSingle(
                "insert into Users(UserName,PWD,RealName,RegDate) values (@n,@p,@r,@d);select @@IDENTITY",
                new SqlParameter("@n", SqlDbType.VarChar, 50) { Value = "张三" }, new SqlParameter("@p", SqlDbType.VarChar, 50) { Value = "x" },
                new SqlParameter("@r", SqlDbType.NVarChar, 20) { Value = DBNull.Value }, new SqlParameter("@d", SqlDbType.DateTime) { Value = when });
            // The id returned by GetSingle is concatenated into the query text, so the lookup
            // depends on its string form.
            var row = DBUtility.DbHelperSQL.Query("select UserName,RealName,RegDate from Users where UID=" + id).Tables[0].Rows[0];
            Assert.Equal("张三", row["UserName"]);
            Assert.Equal(DBNull.Value, row["RealName"]);
            Assert.Equal(when, row["RegDate"]);
            // A malformed statement must reach the caller as SqlException rather than be caught
            // inside ExecuteSql.
            Assert.Throws<SqlException>(() => DBUtility.DbHelperSQL.ExecuteSql("selec * frm Nowhere"));
        }
    }
}
