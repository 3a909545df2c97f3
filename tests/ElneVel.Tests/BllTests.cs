/*
 * Exercises the BLL classes against a live database. Each test first adds rows whose names are
 * made unique by Name, then reads them back, changes them and deletes them, and asserts on the
 * values and row counts the calls return. The tests depend only on rows they added themselves, so
 * data left over from earlier runs does not change their results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using BLL = ElneVel.BLL;
using Model = ElneVel.Model;

namespace ElneVel.Tests
{
    /// <summary>
    /// xUnit runs test classes that share the "db" collection one after another, never in parallel,
    /// so id-order checks such as the consecutive RechargeGame ids are not interleaved with inserts
    /// from other classes in that collection.
    /// </summary>
    [Collection("db")]
    public class BllTests
    {
        static int seq;
        /// <summary>
        /// A unique value is the prefix, the first 8 hex digits of a new GUID and a running
        /// counter, e.g. "u" + "3f2a9c1b" + 1 gives "u3f2a9c1b1". This keeps user names, product
        /// names and codes from colliding with rows already in the database.
        /// </summary>
        internal static string Name(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8) + (++seq); }

        /// <summary>
        /// Stores the id that Add returns in UID, so later calls in a test can address the new row;
        /// ParentUID stays null unless a parent id is passed.
        /// </summary>
        internal static Model.Users NewUser(string type, int? parent = null)
        {
            Model.Users m = new Model.Users { UserName = Name("u"), PWD = "PWDHASH", AgentType = type, ParentUID = parent, Ask = "问题", Answer = "答案", PayPwd = "PAYHASH", RealName = "张三", Refresh = 1 };
            m.UID = new BLL.Users().Add(m);
            return m;
        }

        [Fact]
        public void UsersAccountCallsWriteTheirColumns()
        {
            BLL.Users bll = new BLL.Users();
            Model.Users parent = NewUser("代理商");
            Model.Users u = NewUser("普通会员", parent.UID);
            // This passes only if GetMaxId gives a value above the newest UID, that is, the next
            // id rather than the current largest one.
            Assert.True(bll.GetMaxId() > u.UID);
            Model.Users got = bll.GetModel(u.UID);
            // ParentName was never set on the model, so GetModel has to fill it by looking up the
            // parent row through ParentUID.
            Assert.Equal(parent.UserName, got.ParentName);
            Assert.Equal("张三", got.RealName);
            Assert.NotNull(got.RegDate);
            // Each field changed here is written by one of the calls below, so the comparison
            // after GetModel shows that every call wrote its own column.
            u.Mobile = "13800138000"; u.TaoBao = "旺旺号"; u.PWD = "NEWPWD"; u.PayPwd = "NEWPAY"; u.Ask = "新问题"; u.Answer = "新答案"; u.Alarm = 1; u.QQ = "123"; u.Youa = "ya";
            Assert.Equal(1, bll.Update(u));
            Assert.Equal(1, bll.UpdatePwd(u));
            Assert.Equal(1, bll.UpdatePayPwd(u));
            Assert.Equal(1, bll.UpdateASK(u));
            Assert.Equal(1, bll.UpdateAlarm(u));
            // Each bind call returns the number of rows it affected, so a sum of 3 means each call
            // updated exactly one row.
            Assert.Equal(3, bll.bindQQ(u) + bll.bindTaobao(u) + bll.bindYoua(u));
            got = bll.GetModel(u.UserName);
            Assert.Equal(new object[] { "13800138000", "旺旺号", "NEWPWD", "NEWPAY", "新问题", "新答案", 1, "123", "ya" },
                new object[] { got.Mobile, got.TaoBao, got.PWD, got.PayPwd, got.Ask, got.Answer, got.Alarm, got.QQ, got.Youa });
            Assert.Single(bll.GetModelList("UserName='" + u.UserName + "'"));
            // Asks for the top 1 row with an empty filter, so exactly one row must come back even
            // though the table holds many users.
            Assert.Single(bll.GetList(1, "", "UID desc").Tables[0].Rows);
            bll.Delete(u.UID);
            Assert.Null(bll.GetModel(u.UID));
        }

        [Fact]
        public void CheckLoginAndExistsRules()
        {
            BLL.Users bll = new BLL.Users();
            Model.Users u = NewUser("普通会员");
            // CheckLogin returns the UID only when name, password and agent type all match; a
            // wrong password or the wrong type gives 0.
            Assert.Equal(u.UID, bll.CheckLogin(u.UserName, "PWDHASH", "普通会员"));
            Assert.Equal(0, bll.CheckLogin(u.UserName, "WRONG", "普通会员"));
            Assert.Equal(0, bll.CheckLogin(u.UserName, "PWDHASH", "代理商"));
            Assert.True(bll.Exists(u.UserName, 0));
            // Passing the user's own UID leaves that row out of the check, so a name counts as
            // taken only when another row holds it; 0 checks every row.
            Assert.False(bll.Exists(u.UserName, u.UID));
            Assert.False(bll.Exists(Name("none"), 0));
        }

        [Fact]
        public void LogsAddGetUpdateDelete()
        {
            BLL.Logs bll = new BLL.Logs();
            // Unlike the other BLL calls in these tests, Logs.Add is called on the type, not on an
            // instance.
            int id = BLL.Logs.Add(new Model.Logs { UID = 1, Operation = "登录系统！", Ip = "127.0.0.1" });
            Model.Logs got = bll.GetModel(id);
            Assert.Equal("登录系统！", got.Operation);
            // LogTime is not set on the model, so the value read back must be filled in at insert
            // time; a five-minute window allows for clock drift.
            Assert.True(got.LogTime > DateTime.Now.AddMinutes(-5));
            got.Operation = "修改";
            bll.Update(got);
            Assert.Equal("修改", bll.GetModelList("LogID=" + id)[0].Operation);
            Assert.True(bll.Exists(id));
            bll.Delete(id);
            Assert.False(bll.Exists(id));
        }

        [Fact]
        public void CardsDrawOnlyValidUndrawnAndNoMoreThanAsked()
        {
            BLL.ProductGame games = new BLL.ProductGame();
            int prod = games.Add(new Model.ProductGame { BusiId = Name("b"), prodName = Name("点卡"), Price = 30, AgentPrice = 28 });
            BLL.CardPwds bll = new BLL.CardPwds();
            List<Model.CardPwds> cards = new List<Model.CardPwds>();
            for (int i = 0; i < 4; i++)
                cards.Add(new Model.CardPwds { ProdId = prod, CardNum = "C" + i, CardPwd = "P" + i, Price = 30, IsValidate = i == 3 ? 0 : 1 });
            Assert.Equal(4, bll.Import(cards));
            // With 3 valid undrawn cards, CheckNum reports 3 and HouseNum agrees with it. After 2
            // are drawn for user 7, both drop to 1.
            Assert.Equal(3, bll.CheckNum(1, prod, 2));
            Assert.Equal(3, games.GetModelKM(prod).HouseNum);
            DataTable drawn = bll.GetCard(7, prod, 2).Tables[0];
            Assert.Equal(2, drawn.Rows.Count);
            Assert.Equal(1, bll.CheckNum(1, prod, 1));
            Assert.Equal(1, games.GetModelKM(prod).HouseNum);
            // Asking for 2 cards when only 1 is left returns no rows at all rather than a partial
            // draw; asking for 1 then gets it, and the stock reaches 0.
            Assert.Empty(bll.GetCard(7, prod, 2).Tables[0].Rows);
            Assert.Single(bll.GetCard(7, prod, 1).Tables[0].Rows);
            Assert.Equal(0, bll.CheckNum(1, prod, 1));
            // All three valid cards now belong to user 7 and carry a DrawTime; the invalid card
            // was never handed out.
            Assert.Equal(3, bll.GetModelList("UID=7 and ProdId=" + prod).FindAll(c => c.DrawTime != null && c.IsValidate == 1).Count);
            int cid = bll.Add(new Model.CardPwds { ProdId = prod, CardNum = "X", CardPwd = "Y", IsValidate = 1 });
            Model.CardPwds one = bll.GetModel(cid);
            one.CardPwd = "Z";
            bll.Update(one);
            Assert.Equal("Z", bll.GetModel(cid).CardPwd);
            Assert.True(bll.GetMaxId() > cid);
            bll.Delete(cid);
            Assert.False(bll.Exists(cid));
        }

        [Fact]
        public void ProductClassAndGameCalls()
        {
            BLL.ProductClass classes = new BLL.ProductClass();
            int cls = classes.Add(new Model.ProductClass { ClassName = "游戏点卡" });
            Assert.Equal(1, classes.Update(new Model.ProductClass { Id = cls, ClassName = "网游" }));
            Assert.Equal("网游", classes.GetModel(cls).ClassName);
            Assert.True(classes.Exists(cls) && classes.GetMaxId() > cls);
            BLL.ProductGame bll = new BLL.ProductGame();
            string busi = Name("9");
            Model.ProductGame g = new Model.ProductGame { BusiId = busi, ClassId = cls, prodName = Name("魔兽"), Price = 30, AgentPrice = 28 };
            g.Id = bll.Add(g);
            Assert.True(bll.Exists(g.prodName, 0));
            Assert.False(bll.Exists(g.prodName, g.Id));
            g.Price = 50;
            Assert.Equal(1, bll.Update(g));
            Assert.Equal(50m, bll.GetModelByBusiId(busi).Price);
            Assert.Equal(g.prodName, bll.GetModel(g.Id).prodName);
            Assert.Single(bll.GetModelList("Id=" + g.Id));
            Assert.Equal(1, bll.Delete(g.Id));
            Assert.Equal(1, classes.Delete(cls));
            Assert.False(classes.Exists(cls));
        }

        [Fact]
        public void RechargeGameAddReturnsNewId()
        {
            BLL.RechargeGame bll = new BLL.RechargeGame();
            int a = bll.Add(new Model.RechargeGame { UID = 1, prodId = 1, Account = "玩家", Num = 2, UnitPrice = 28, FacePrice = 30, TotalMoney = 60, SubmitTime = DateTime.Now, Statu = 0 });
            // Ids come out consecutive, and a model with only UID set still inserts a row.
            Assert.Equal(a + 1, bll.Add(new Model.RechargeGame { UID = 1 }));
        }

        [Fact]
        public void ProductsAndAreas()
        {
            BLL.Products bll = new BLL.Products();
            string id = Name("p");
            bll.Add(new Model.Products { prodId = id, prodContent = 10, prodPrice = 9.8m, prodIsptype = "移动", prodProvinceid = "广东", prodType = "话费" });
            bll.Add(new Model.Products { prodId = id + "b", prodContent = 50, prodPrice = 49m, prodIsptype = "联通", prodProvinceid = "北京" });
            Assert.True(bll.Exists(id));
            Model.Products p = bll.GetModel(id);
            Assert.Equal(9.8m, p.prodPrice);
            p.prodPrice = 9.5m;
            bll.Update(p);
            Assert.Equal(9.5m, bll.GetModel(id).prodPrice);
            // The like filter keeps just this test's two products, and ordering by prodContent
            // desc puts the 50-unit "b" row first. The top 1 limit leaves that single row.
            DataTable top = bll.GetList(1, "prodId like '" + id + "%'", "prodContent desc").Tables[0];
            Assert.Equal(id + "b", top.Rows[0]["prodId"]);
            Assert.Single(top.Rows);
            // ProdName is built by joining the province and the operator as strings, so "广东" and
            // "移动" give "广东移动".
            Assert.Equal("广东移动", bll.GetSelect("prodId='" + id + "'").Tables[0].Rows[0]["ProdName"]);
            bll.Delete(id);
            Assert.False(bll.Exists(id));

            BLL.TB_Area areas = new BLL.TB_Area();
            string code = Name("a");
            areas.Add(new Model.TB_Area { AreaCode = code, AreaName = "广州", Root = true, Zone = 2 });
            // Update finds the row by AreaCode and overwrites the name, Root and Zone all
            // together.
            areas.Update(new Model.TB_Area { AreaCode = code, AreaName = "深圳", Root = false, Zone = 3 });
            Model.TB_Area a = areas.GetModelList("AreaCode='" + code + "'")[0];
            Assert.Equal(new object[] { "深圳", false, 3 }, new object[] { a.AreaName, a.Root, a.Zone });
            Assert.Equal("深圳", areas.GetModel(code).AreaName);
            areas.Delete(code);
            // A code with no row gives null from GetModel.
            Assert.Null(areas.GetModel(code));
        }
    }
}
