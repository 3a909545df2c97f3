/*
 * Runs DeliverClient's delivery pass end to end against the database and a temporary shop data
 * file. The constructor creates a user, a game product with a random business code, and a shop
 * file with one seller and three paid orders. Client wires sign-in and delivery onto a client, and
 * WaitFor pumps the message loop until given text reaches the log. Each test starts a client,
 * waits on log text, then inspects the log, the RechargeGame and Logs tables, the rewritten shop
 * file or the list view.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ElneVel.Common;
using Xunit;
using BLL = ElneVel.BLL;
using Model = ElneVel.Model;

namespace ElneVel.Tests
{
    [Collection("db")]
    public class DeliverTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own user, controls,
        /// product and shop file.
        /// </summary>
        Model.Users user = BllTests.NewUser("普通会员");
        RichTextBox log = new RichTextBox();
        ListView list = new ListView();
        /// <summary>
        /// A six-digit code from 100000 to 999999 embedded in the first order's title, so only that
        /// order can be matched to this test's product; the third order has the same title text
        /// without the code.
        /// </summary>
        string busi = new Random().Next(100000, 999999).ToString();
        int prod;

        public DeliverTests()
        {
            user.TitleKey = "自动充值";
            user.PingJia = "好评";
            // Program.User and Program.log.UID are static and shared across tests; the "db"
            // collection keeps these tests from running in parallel.
            Program.User = user;
            Program.log.UID = user.UID;
            prod = new BLL.ProductGame().Add(new Model.ProductGame { BusiId = busi, prodName = "魔兽点卡", Price = 30, AgentPrice = 28 });
            Core.Shop.DataFile = Path.GetTempFileName();
            File.WriteAllLines(Core.Shop.DataFile, new[] { "[sellers]", "tb|pw", "[orders]",
                "1|tb|【" + busi + "】魔兽点卡 自动充值|北京|30.00|2|60.00|player01|李雷|2010-05-01 10:00:00|paid|",
                "2|tb|QQ公仔|广州|5.00|1|5.00|送朋友|韩梅梅|2010-05-02 10:00:00|paid|",
                "3|tb|魔兽点卡 自动充值|上海|30.00|1|30.00|player02|王五|2010-05-03 10:00:00|paid|" });
        }

        DeliverClient Client(string password, bool custom)
        {
            DeliverClient c = new DeliverClient(list, log, user.TitleKey);
            c.CurrentUser = user;
            c.Tag = "淘宝";
            c.IsCustomerLogin = custom;
            c.AutoLogin = new Core.AutoLogin("tb", password);
            c.AutoDeliver = new Core.AutoDeliver();
            // Forwards to AutoLogin.DoLogin so the custom sign-in path reaches the same result as
            // the automatic one.
            c.CustomLogin += delegate(object s, Core.CustomLoginEventArgs e) { e.Result = e.AutoLogin.DoLogin(); };
            return c;
        }

        bool WaitFor(string text)
        {
            // At most 100 rounds of 100 ms, about ten seconds; DoEvents lets timer ticks and
            // invoked UI updates run on this thread while it waits.
            for (int i = 0; i < 100 && !log.Text.Contains(text); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return log.Text.Contains(text);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeliversKeywordOrdersSavesRatesAndStops(bool custom)
        {
            DeliverClient c = Client("pw", custom);
            c.Start();
            Assert.True(WaitFor("本次务执行完毕。") && c.IsRunning);
            c.Stop();
            Assert.False(c.IsRunning);
            Assert.Contains("已停止定时任务", log.Text);
            System.Data.DataTable saved = DBUtility.DbHelperSQL.Query("select * from RechargeGame where UID=" + user.UID).Tables[0];
            Assert.Single(saved.Rows);
            System.Data.DataRow row = saved.Rows[0];
            // Traced from the first order line: quantity 2, face price 30.00 and total 60.00; the
            // unit price 28 comes from the product's AgentPrice, not from the order.
            Assert.Equal(new object[] { prod, "player01", 2, 28m, 30m, 60m, "淘宝充值" },
                new object[] { row["prodId"], row["Account"], row["Num"], row["UnitPrice"], row["FacePrice"], row["TotalMoney"], row["RechargeType"] });
            Assert.Single(new BLL.Logs().GetModelList("UID=" + user.UID + " and Operation like '淘宝充值，提交成功%'"));
            Assert.Contains("未能从商品名称中匹配出商家编码", log.Text);
            string[] shop = File.ReadAllLines(Core.Shop.DataFile);
            // Index 3 is the first order after the three header lines; the second order (index 4)
            // lacks the title keyword and stays paid, while the third is rated even though its
            // code could not be matched.
            Assert.EndsWith("|rated|好评", shop[3]);
            Assert.EndsWith("|paid|", shop[4]);
            Assert.EndsWith("|rated|好评", shop[5]);
            Assert.Equal(4, list.Items.Count);
        }

        [Fact]
        public void NextTickWaitsForASlowPass()
        {
            DeliverClient c = Client("pw", true);
            c.Start();
            // Added after Start, this handler delays every delivery by 1.5 s, so a tick arriving
            // during the pass would show up as a second check message.
            c.AutoDeliver.Delivering += delegate { Thread.Sleep(1500); };
            Assert.True(WaitFor("本次务执行完毕。"));
            c.Stop();
            int first = log.Text.IndexOf("正在检测待发货订单…");
            int second = log.Text.IndexOf("正在检测待发货订单…", first + 1);
            // Passes if no second check happened, or it came only after the pass finished, meaning
            // passes never overlap.
            Assert.True(second < 0 || second > log.Text.IndexOf("本次务执行完毕。"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FailedSignInDoesNotStart(bool custom)
        {
            DeliverClient c = Client("wrong", custom);
            c.Start();
            Assert.True(WaitFor("登录失败：账号或密码错误"));
            Assert.False(c.IsRunning || c.IsOnline);
        }

        [Fact]
        public void CustomLoginWithoutResultDoesNotStart()
        {
            DeliverClient c = Client("pw", true);
            // Multicast handlers run in subscription order, so this one runs after the handler
            // from Client and overwrites its result with null.
            c.CustomLogin += delegate(object s, Core.CustomLoginEventArgs e) { e.Result = null; };
            c.Start();
            Assert.False(c.IsRunning || c.IsOnline);
        }
    }
}
