/*
 * Drives the application's WinForms forms through reflection, calling their non-public click
 * handlers directly and collecting the message boxes they show. Ui.Click starts a 50 ms timer that
 * closes every open form whose type is named MessageBoxForm and records its msgbox_text field,
 * then invokes the handler. The FormTests constructor gives a fresh user known login and payment
 * password hashes and sets it as Program.User. Each test then checks the exact box texts, the
 * saved user row and, where relevant, one Logs entry for the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NetLink.Common;
using Xunit;
using BLL = ElneVel.BLL;
using Model = ElneVel.Model;

namespace ElneVel.Tests
{
    /// <summary>Drives a form's own handlers, closing and recording the message boxes they raise.</summary>
    static class Ui
    {
        /// <summary>
        /// Instance members of any visibility, so private control fields and handlers can be
        /// reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled field ends in
        /// NullReferenceException, and a wrong T in InvalidCastException.
        /// </summary>
        public static T Get<T>(object form, string field) { return (T)form.GetType().GetField(field, Any).GetValue(form); }

        public static void Set(object form, string field, string text) { Get<Control>(form, field).Text = text; }

        public static List<string> Click(object form, string handler)
        {
            List<string> shown = new List<string>();
            // A WinForms Timer ticks on the UI thread through the message loop, which a modal box
            // keeps running, so boxes are closed while the handler is still waiting on them.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            // Handlers are called with a null sender and EventArgs.Empty; an exception thrown
            // inside arrives wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
            // The timer only lives for the call, so a box that shows up after the handler returns
            // is neither closed nor recorded.
            timer.Dispose();
            return shown;
        }
    }

    [Collection("db")]
    public class FormTests
    {
        BLL.Users users = new BLL.Users();
        Model.Users user;

        public FormTests()
        {
            user = BllTests.NewUser("普通会员");
            // Passwords are stored as SystemTools.MD5 hashes, and later asserts compare against
            // the same function.
            user.PWD = SystemTools.MD5("123456");
            user.PayPwd = SystemTools.MD5("654321");
            users.UpdatePwd(user);
            users.UpdatePayPwd(user);
            // Reloaded from the database so Program.User carries both updated hashes.
            Program.User = users.GetModel(user.UID);
            Program.log.UID = user.UID;
        }

        /// <summary>
        /// Matches the operation text exactly and requires exactly one Logs row; the text is
        /// spliced straight into the filter.
        /// </summary>
        bool Logged(string operation) { return new BLL.Logs().GetModelList("UID=" + user.UID + " and Operation='" + operation + "'").Count == 1; }

        [Fact]
        public void SignInGoodAndBad()
        {
            // Cleared so a rejected sign-in shows as Program.User staying null.
            Program.User = null;
            FrmLogin login = new FrmLogin();
            ComboBox type = Ui.Get<ComboBox>(login, "cboUserType");
            type.SelectedItem = "普通会员";
            Ui.Set(login, "txtUserName", user.UserName);
            Ui.Set(login, "txtPwd", "bad");
            Assert.Equal(new[] { "账户或密码错误！" }, Ui.Click(login, "btnLogin_Click"));
            Assert.Null(Program.User);
            Ui.Set(login, "txtPwd", "123456");
            // A correct password shows no box and sets the dialog result to OK.
            Assert.Empty(Ui.Click(login, "btnLogin_Click"));
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal(user.UserName, Program.User.UserName);
        }

        [Fact]
        public void RecoverPasswordThreeSteps()
        {
            FrmPWDBack f = new FrmPWDBack();
            Assert.Equal(new[] { "请输入账户" }, Ui.Click(f, "btnNext1_Click"));
            Ui.Set(f, "txtUserName", "nobody-" + user.UserName);
            Assert.Equal(new[] { "账户无效！" }, Ui.Click(f, "btnNext1_Click"));
            Ui.Set(f, "txtUserName", user.UserName);
            Assert.Empty(Ui.Click(f, "btnNext1_Click"));
            // After step one the stored security question appears in txtAsk.
            Assert.Equal("问题", Ui.Get<Control>(f, "txtAsk").Text);
            Ui.Set(f, "txtAnswer", "错的");
            Assert.Equal(new[] { "答案错误！" }, Ui.Click(f, "btnNext2_Click"));
            Ui.Set(f, "txtAnswer", "答案");
            Assert.Empty(Ui.Click(f, "btnNext2_Click"));
            Ui.Set(f, "txtNewPwd1", "abc");
            Ui.Set(f, "txtNewPwd2", "abd");
            // Validation messages end in "\r\n" while success messages do not, so exact comparison
            // needs the trailing line break.
            Assert.Equal(new[] { "两次新密码必须一致！\r\n" }, Ui.Click(f, "btnSave_Click"));
            Ui.Set(f, "txtNewPwd2", "abc");
            Assert.Equal(new[] { "修改成功！" }, Ui.Click(f, "btnSave_Click"));
            Assert.Equal(SystemTools.MD5("abc"), users.GetModel(user.UID).PWD);
            Assert.True(Logged("找回登陆密码！"));
        }

        [Fact]
        public void AccountInfoChecksThenSaves()
        {
            FrmUserInfo f = new FrmUserInfo(0);
            Ui.Set(f, "txtMobile", "12345");
            Ui.Set(f, "txtIDCard", "11010519491231002X");
            Assert.Equal(new[] { "请输入正确的手机号！\r\n" }, Ui.Click(f, "btnSave_Click"));
            // The ID card is valid but the mobile is not, and nothing is saved: Mobile is still
            // empty.
            Assert.Equal("", users.GetModel(user.UID).Mobile);
            Ui.Set(f, "txtMobile", "13912345678");
            Ui.Set(f, "txtQQ", "10001");
            Assert.Equal(new[] { "修改成功！" }, Ui.Click(f, "btnSave_Click"));
            Model.Users saved = users.GetModel(user.UID);
            Assert.Equal(new[] { "13912345678", "11010519491231002X", "10001" }, new[] { saved.Mobile, saved.IDCard, saved.QQ });
            Assert.True(Logged("修改自己的个人信息！"));
        }

        [Theory]
        [InlineData("txtOldPwd", "txtNewPwd1", "txtNewPwd2", "buttonX2_Click", "123456", "修改登陆密码！")]
        [InlineData("txtOldPayPwd", "txtNewPayPwd1", "txtNewPayPwd2", "buttonX3_Click", "654321", "修改支付密码！")]
        public void PasswordChangeChecksTheOldOne(string old, string new1, string new2, string handler, string current, string operation)
        {
            // Tests 1 and 2 of FrmUserInfo's constructor argument drive the password and security
            // question handlers; 0 drives the profile save.
            FrmUserInfo f = new FrmUserInfo(1);
            Ui.Set(f, old, "wrong");
            Ui.Set(f, new1, "new");
            Ui.Set(f, new2, "new");
            Assert.Equal(new[] { "旧密码错误！\r\n" }, Ui.Click(f, handler));
            Ui.Set(f, old, current);
            Assert.Equal(new[] { "修改成功！" }, Ui.Click(f, handler));
            Model.Users saved = users.GetModel(user.UID);
            // The handler name decides whether the login or the payment hash is compared.
            Assert.Equal(SystemTools.MD5("new"), handler == "buttonX2_Click" ? saved.PWD : saved.PayPwd);
            Assert.True(Logged(operation));
        }

        [Fact]
        public void SecurityQuestionSaved()
        {
            FrmUserInfo f = new FrmUserInfo(2);
            Ui.Set(f, "txtAsk", "");
            Assert.Equal(new[] { "请输入密保问题！\r\n" }, Ui.Click(f, "buttonX4_Click"));
            Ui.Set(f, "txtAsk", "母亲的名字？");
            Ui.Set(f, "txtAnswer", "李四");
            Assert.Equal(new[] { "修改成功！" }, Ui.Click(f, "buttonX4_Click"));
            Assert.Equal("母亲的名字？", users.GetModel(user.UID).Ask);
            Assert.True(Logged("修改密保！"));
        }

        [Fact]
        public void ValidateRules()
        {
            // As tested, IsTel accepts eleven digits starting with 1 and rejects ten digits or a
            // leading 2; IsIDCard accepts fifteen digits and eighteen characters ending in
            // lowercase x, rejects a sixteen-digit number, and rejects an eighteen-character one
            // that differs from an accepted one only in its last character.
            Assert.True(Validate.IsTel("13800138000"));
            Assert.False(Validate.IsTel("1380013800"));
            Assert.False(Validate.IsTel("23800138000"));
            Assert.True(Validate.IsIDCard("110105194912310"));
            Assert.True(Validate.IsIDCard("11010519491231002x"));
            Assert.False(Validate.IsIDCard("110105194912310021"));
            Assert.False(Validate.IsIDCard("1101051949123100"));
        }
    }
}
