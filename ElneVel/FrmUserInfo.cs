/*
 * A tabbed dialog shows and edits the logged-in user's profile, login password, payment password
 * and security question, all read from and written back to the shared Program.User model. The
 * constructor builds the controls, copies the user's values into them through bindInfo, and then
 * opens the tab the caller asked for. Each save handler first gathers every validation message
 * into one StringBuilder and shows them together, stopping if there are any. Otherwise it sets the
 * new values on Program.User and calls the matching update on the Users business object. A
 * positive result counts as success: the handler sets Program.log.Operation and passes the log to
 * Logs.Add. Both password handlers compare the MD5 hash of the typed old password with the hash
 * stored on the user.
 */
namespace ElneVel
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using NetLink.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmUserInfo : Office2007Form
    {
        /// <summary>
        /// Business object used by every save handler; each of its update methods returns a count,
        /// and the handlers treat any value above zero as a successful write.
        /// </summary>
        private ElneVel.BLL.Users bll = new ElneVel.BLL.Users();
        private ButtonX btnClose;
        private ButtonX btnSave;
        private TextBoxX txtAnswer;
        private TextBoxX txtAsk;
        private ButtonX buttonX2;
        private ButtonX buttonX3;
        private ButtonX buttonX4;
        private IContainer components;
        private GroupPanel groupPanel1;
        private GroupPanel groupPanel2;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label lbRecName;
        private Label lbUserName;
        private Label lbUserType;
        private TabItem tabItem3;
        private TabItem tabItem1;
        private TabItem tabItem2;
        private DevComponents.DotNetBar.TabControl tc;
        private TabControlPanel tabControlPanel1;
        private TabControlPanel tabControlPanel2;
        private TabControlPanel tabControlPanel3;
        private TextBoxX txtEmail;
        private TextBoxX txtIDCard;
        private TextBoxX txtMobile;
        private TextBoxX txtNewPayPwd1;
        private TextBoxX txtNewPayPwd2;
        private TextBoxX txtNewPwd1;
        private TextBoxX txtNewPwd2;
        private TextBoxX txtOldPayPwd;
        private TextBoxX txtOldPwd;
        private TextBoxX txtQQ;
        private TextBoxX txtRealName;
        private TextBoxX txtWangWang;
        private TextBoxX txtYoua;

        /// <summary>
        /// i is the index of the tab to open, in the order InitializeComponent adds them to
        /// tc.Tabs: 0 for basic info, 1 for security settings (both passwords), 2 for the security
        /// question. For example, new FrmUserInfo(1) opens on the password panels. bindInfo must
        /// run after InitializeComponent, because the controls do not exist before it.
        /// </summary>
        public FrmUserInfo(int i)
        {
            this.InitializeComponent();
            base.ShowInTaskbar = false;
            this.bindInfo();
            this.tc.SelectedTabIndex = i;
        }

        /// <summary>
        /// User type, login name and referrer go into labels, so the form cannot edit them; every
        /// other value goes into a text box that btnSave or buttonX4 later reads back.
        /// </summary>
        private void bindInfo()
        {
            this.lbUserType.Text = Program.User.AgentType;
            this.lbUserName.Text = Program.User.UserName;
            this.lbRecName.Text = Program.User.ParentName;
            this.txtRealName.Text = Program.User.RealName;
            this.txtYoua.Text = Program.User.Youa;
            this.txtMobile.Text = Program.User.Mobile;
            this.txtQQ.Text = Program.User.QQ;
            this.txtEmail.Text = Program.User.Email;
            // The TaoBao property is shown and saved through the WangWang text box.
            this.txtWangWang.Text = Program.User.TaoBao;
            this.txtIDCard.Text = Program.User.IDCard;
            this.txtAsk.Text = Program.User.Ask;
            this.txtAnswer.Text = Program.User.Answer;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Only the real name, mobile and ID card are checked; Youa, email, WangWang and QQ are
        /// saved exactly as typed, including when empty. For example, an empty name together with
        /// mobile "123" that fails IsTel produces two messages in a single dialog and saves
        /// nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string realName = this.txtRealName.Text;
            string idCard = this.txtIDCard.Text;
            string youa = this.txtYoua.Text;
            string mobile = this.txtMobile.Text;
            string email = this.txtEmail.Text;
            string wangWang = this.txtWangWang.Text;
            string qq = this.txtQQ.Text;
            StringBuilder builder = new StringBuilder();
            if (string.IsNullOrEmpty(realName))
            {
                builder.Append("请输入真实姓名！\r\n");
            }
            if (string.IsNullOrEmpty(mobile))
            {
                builder.Append("请输入手机号码！\r\n");
            }
            else if (!NetLink.Common.Validate.IsTel(mobile))
            {
                builder.Append("请输入正确的手机号！\r\n");
            }
            if (string.IsNullOrEmpty(idCard))
            {
                builder.Append("请输入身份证号！\r\n");
            }
            else if (!NetLink.Common.Validate.IsIDCard(idCard))
            {
                builder.Append("请输入正确的身份证号！\r\n");
            }
            // A non-empty builder means at least one check failed.
            if (builder.Length > 0)
            {
                MessageBoxEx.Show(builder.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ElneVel.Model.Users model = Program.User;
                model.RealName = realName;
                model.IDCard = idCard;
                model.Youa = youa;
                model.Mobile = mobile;
                model.Email = email;
                model.TaoBao = wangWang;
                model.QQ = qq;
                // On failure the new values stay set on the model; only the password handlers put
                // anything back.
                if (this.bll.Update(model) > 0)
                {
                    // Only Operation is changed on the shared log object before it is added, so
                    // its other fields keep whatever they already held.
                    Program.log.Operation = "修改自己的个人信息！";
                    ElneVel.BLL.Logs.Add(Program.log);
                    MessageBoxEx.Show("修改成功！", "恭喜");
                }
                else
                {
                    MessageBoxEx.Show("修改失败！", "错误");
                }
            }
        }

        /// <summary>
        /// Changes the login password. The stored PWD is compared as an MD5 hash, so the typed old
        /// password is hashed before the comparison.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            string oldPwd = this.txtOldPwd.Text;
            string newPwd1 = this.txtNewPwd1.Text;
            string newPwd2 = this.txtNewPwd2.Text;
            StringBuilder builder = new StringBuilder();
            if (string.IsNullOrEmpty(oldPwd))
            {
                builder.Append("请输入旧密码！\r\n");
            }
            else
            {
                // Replacing oldPwd with its hash is what lets the failure branch below put back
                // the exact stored value.
                oldPwd = SystemTools.MD5(oldPwd);
                if (oldPwd != Program.User.PWD)
                {
                    builder.Append("旧密码错误！\r\n");
                }
            }
            if (string.IsNullOrEmpty(newPwd1))
            {
                builder.Append("请输入新密码！\r\n");
            }
            // This is an ordinal, case-sensitive comparison. Two empty boxes pass it, but the
            // empty check above has already reported that case.
            if (!newPwd1.Equals(newPwd2))
            {
                builder.Append("两次新密码必须一致！\r\n");
            }
            if (builder.Length > 0)
            {
                MessageBoxEx.Show(builder.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ElneVel.Model.Users model = Program.User;
                // The new password is stored as a hash, which keeps the comparison in the
                // old-password check valid on the next change.
                newPwd1 = SystemTools.MD5(newPwd1);
                model.PWD = newPwd1;
                if (this.bll.UpdatePwd(model) > 0)
                {
                    Program.log.Operation = "修改登陆密码！";
                    ElneVel.BLL.Logs.Add(Program.log);
                    MessageBoxEx.Show("修改成功！", "恭喜");
                }
                else
                {
                    // The failure branch is reached only after validation passed, so oldPwd equals
                    // the hash that was in Program.User.PWD.
                    model.PWD = oldPwd; //未保存，仍为旧密码
                    MessageBoxEx.Show("修改失败！", "错误");
                }
            }
        }

        /// <summary>
        /// Same flow as the login password handler, but it checks and sets PayPwd and saves through
        /// UpdatePayPwd.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            string oldPayPwd = this.txtOldPayPwd.Text;
            string newPayPwd1 = this.txtNewPayPwd1.Text;
            string newPayPwd2 = this.txtNewPayPwd2.Text;
            StringBuilder builder = new StringBuilder();
            if (string.IsNullOrEmpty(oldPayPwd))
            {
                builder.Append("请输入旧密码！\r\n");
            }
            else
            {
                oldPayPwd = SystemTools.MD5(oldPayPwd);
                if (oldPayPwd != Program.User.PayPwd)
                {
                    builder.Append("旧密码错误！\r\n");
                }
            }
            if (string.IsNullOrEmpty(newPayPwd1))
            {
                builder.Append("请输入新密码！\r\n");
            }
            if (!newPayPwd1.Equals(newPayPwd2))
            {
                builder.Append("两次新密码必须一致！\r\n");
            }
            if (builder.Length > 0)
            {
                MessageBoxEx.Show(builder.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ElneVel.Model.Users model = Program.User;
                newPayPwd1 = SystemTools.MD5(newPayPwd1);
                model.PayPwd = newPayPwd1;
                if (this.bll.UpdatePayPwd(model) > 0)
                {
                    Program.log.Operation = "修改支付密码！";
                    ElneVel.BLL.Logs.Add(Program.log);
                    MessageBoxEx.Show("修改成功！", "恭喜");
                }
                else
                {
                    // After validation oldPayPwd holds the hash that matched PayPwd, so the model
                    // returns to its earlier value.
                    model.PayPwd = oldPayPwd; //未保存，仍为旧密码
                    MessageBoxEx.Show("修改失败！", "错误");
                }
            }
        }

        /// <summary>
        /// Both the question and the answer are required; they are saved as typed, without hashing.
        /// On failure the new values remain on the model.
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            string ask = this.txtAsk.Text;
            string answer = this.txtAnswer.Text;
            StringBuilder builder = new StringBuilder();
            if (string.IsNullOrEmpty(ask))
            {
                builder.Append("请输入密保问题！\r\n");
            }
            if (string.IsNullOrEmpty(answer))
            {
                builder.Append("请输入密保答案！\r\n");
            }
            if (builder.Length > 0)
            {
                MessageBoxEx.Show(builder.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ElneVel.Model.Users model = Program.User;
                model.Ask = ask;
                model.Answer = answer;
                if (this.bll.UpdateASK(model) > 0)
                {
                    Program.log.Operation = "修改密保！";
                    ElneVel.BLL.Logs.Add(Program.log);
                    MessageBoxEx.Show("修改成功！", "恭喜");
                }
                else
                {
                    MessageBoxEx.Show("修改失败！", "错误");
                }
            }
        }

        /// <summary>
        /// Disposes the container that owns the three TabItem objects, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires each button's Click event to its handler.
        /// The order of the tc.Tabs.Add calls fixes the tab indexes that the constructor's argument
        /// selects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtWangWang = new TextBoxX();
            this.txtQQ = new TextBoxX();
            this.txtYoua = new TextBoxX();
            this.txtIDCard = new TextBoxX();
            this.txtEmail = new TextBoxX();
            this.txtMobile = new TextBoxX();
            this.txtRealName = new TextBoxX();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label15 = new Label();
            this.label9 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label12 = new Label();
            this.label2 = new Label();
            this.btnClose = new ButtonX();
            this.btnSave = new ButtonX();
            this.lbUserType = new Label();
            this.tc = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new TabControlPanel();
            this.buttonX4 = new ButtonX();
            this.label18 = new Label();
            this.txtAnswer = new TextBoxX();
            this.txtAsk = new TextBoxX();
            this.label19 = new Label();
            this.tabItem3 = new TabItem(this.components);
            this.tabControlPanel1 = new TabControlPanel();
            this.label13 = new Label();
            this.lbRecName = new Label();
            this.lbUserName = new Label();
            this.tabItem1 = new TabItem(this.components);
            this.tabControlPanel2 = new TabControlPanel();
            this.groupPanel2 = new GroupPanel();
            this.label20 = new Label();
            this.buttonX3 = new ButtonX();
            this.label14 = new Label();
            this.txtOldPayPwd = new TextBoxX();
            this.label16 = new Label();
            this.txtNewPayPwd2 = new TextBoxX();
            this.txtNewPayPwd1 = new TextBoxX();
            this.label17 = new Label();
            this.groupPanel1 = new GroupPanel();
            this.label4 = new Label();
            this.txtOldPwd = new TextBoxX();
            this.buttonX2 = new ButtonX();
            this.label5 = new Label();
            this.txtNewPwd2 = new TextBoxX();
            this.txtNewPwd1 = new TextBoxX();
            this.label6 = new Label();
            this.tabItem2 = new TabItem(this.components);
            ((ISupportInitialize) this.tc).BeginInit();
            this.tc.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            this.txtWangWang.Border.Class = "TextBoxBorder";
            this.txtWangWang.Location = new Point(95, 168);
            this.txtWangWang.Name = "txtWangWang";
            this.txtWangWang.Size = new Size(150, 21);
            this.txtWangWang.TabIndex = 44;
            this.txtQQ.Border.Class = "TextBoxBorder";
            this.txtQQ.Location = new Point(95, 134);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new Size(150, 21);
            this.txtQQ.TabIndex = 44;
            this.txtYoua.Border.Class = "TextBoxBorder";
            this.txtYoua.Location = new Point(95, 101);
            this.txtYoua.Name = "txtYoua";
            this.txtYoua.Size = new Size(150, 21);
            this.txtYoua.TabIndex = 44;
            this.txtIDCard.Border.Class = "TextBoxBorder";
            this.txtIDCard.Location = new Point(349, 168);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new Size(150, 21);
            this.txtIDCard.TabIndex = 44;
            this.txtEmail.Border.Class = "TextBoxBorder";
            this.txtEmail.Location = new Point(349, 134);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(150, 21);
            this.txtEmail.TabIndex = 44;
            this.txtMobile.Border.Class = "TextBoxBorder";
            this.txtMobile.Location = new Point(349, 102);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(150, 21);
            this.txtMobile.TabIndex = 44;
            this.txtRealName.Border.Class = "TextBoxBorder";
            this.txtRealName.Location = new Point(95, 70);
            this.txtRealName.Name = "txtRealName";
            this.txtRealName.Size = new Size(150, 21);
            this.txtRealName.TabIndex = 44;
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label8.Location = new Point(300, 104);
            this.label8.Name = "label8";
            this.label8.Size = new Size(44, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "手机：";
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label7.Location = new Point(16, 104);
            this.label7.Name = "label7";
            this.label7.Size = new Size(70, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "有啊账号：";
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label11.Location = new Point(287, 170);
            this.label11.Name = "label11";
            this.label11.Size = new Size(57, 12);
            this.label11.TabIndex = 24;
            this.label11.Text = "身份证：";
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label10.Location = new Point(14, 137);
            this.label10.Name = "label10";
            this.label10.Size = new Size(72, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "拍拍(QQ)：";
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label15.Location = new Point(16, 10);
            this.label15.Name = "label15";
            this.label15.Size = new Size(70, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "用户类型：";
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label9.Location = new Point(16, 170);
            this.label9.Name = "label9";
            this.label9.Size = new Size(70, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "阿里旺旺：";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(29, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "登录名：";
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label3.Location = new Point(287, 39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "推荐人：";
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label12.Location = new Point(300, 137);
            this.label12.Name = "label12";
            this.label12.Size = new Size(44, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "邮箱：";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label2.Location = new Point(42, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "姓名：";
            this.btnClose.AccessibleRole = AccessibleRole.PushButton;
            this.btnClose.ColorTable = eButtonColor.BlueWithBackground;
            this.btnClose.Location = new Point(423, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "关 闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnSave.ColorTable = eButtonColor.BlueWithBackground;
            this.btnSave.Location = new Point(419, 195);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 39;
            this.btnSave.Text = "修 改";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.lbUserType.AutoSize = true;
            this.lbUserType.BackColor = Color.Transparent;
            this.lbUserType.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbUserType.Location = new Point(93, 10);
            this.lbUserType.Name = "lbUserType";
            this.lbUserType.Size = new Size(57, 12);
            this.lbUserType.TabIndex = 45;
            this.lbUserType.Text = "用户类型";
            this.tc.BackColor = Color.FromArgb(194, 217, 247);
            this.tc.CanReorderTabs = true;
            this.tc.Controls.Add(this.tabControlPanel3);
            this.tc.Controls.Add(this.tabControlPanel1);
            this.tc.Controls.Add(this.tabControlPanel2);
            this.tc.Location = new Point(-1, 1);
            this.tc.Name = "tc";
            this.tc.SelectedTabFont = new Font("宋体", 9f, FontStyle.Bold);
            this.tc.SelectedTabIndex = 0;
            this.tc.Size = new Size(507, 253);
            this.tc.TabIndex = 42;
            this.tc.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.tc.Tabs.Add(this.tabItem1);
            this.tc.Tabs.Add(this.tabItem2);
            this.tc.Tabs.Add(this.tabItem3);
            this.tc.Text = "tabControl1";
            this.tabControlPanel3.Controls.Add(this.buttonX4);
            this.tabControlPanel3.Controls.Add(this.label18);
            this.tabControlPanel3.Controls.Add(this.txtAnswer);
            this.tabControlPanel3.Controls.Add(this.txtAsk);
            this.tabControlPanel3.Controls.Add(this.label19);
            this.tabControlPanel3.Dock = DockStyle.Fill;
            this.tabControlPanel3.Location = new Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new Padding(1);
            this.tabControlPanel3.Size = new Size(507, 227);
            this.tabControlPanel3.Style.BackColor1.Color = Color.FromArgb(227, 236, 243);
            this.tabControlPanel3.Style.BackColor2.Color = Color.FromArgb(155, 187, 210);
            this.tabControlPanel3.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = SystemColors.ControlDark;
            this.tabControlPanel3.Style.BorderSide = eBorderSide.Bottom | eBorderSide.Left | eBorderSide.Right;
            this.tabControlPanel3.Style.GradientAngle = -90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            this.buttonX4.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX4.ColorTable = eButtonColor.BlueWithBackground;
            this.buttonX4.Location = new Point(372, 84);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new Size(75, 23);
            this.buttonX4.TabIndex = 52;
            this.buttonX4.Text = "设 置";
            this.buttonX4.Click += new EventHandler(this.buttonX4_Click);
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label18.Location = new Point(13, 13);
            this.label18.Name = "label18";
            this.label18.Size = new Size(70, 12);
            this.label18.TabIndex = 48;
            this.label18.Text = "密码问题：";
            this.txtAnswer.Border.Class = "TextBoxBorder";
            this.txtAnswer.Location = new Point(89, 38);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new Size(358, 21);
            this.txtAnswer.TabIndex = 49;
            this.txtAsk.Border.Class = "TextBoxBorder";
            this.txtAsk.Location = new Point(89, 11);
            this.txtAsk.Name = "txtAsk";
            this.txtAsk.Size = new Size(358, 21);
            this.txtAsk.TabIndex = 50;
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label19.Location = new Point(13, 40);
            this.label19.Name = "label19";
            this.label19.Size = new Size(70, 12);
            this.label19.TabIndex = 47;
            this.label19.Text = "问题答案：";
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.BackColor = Color.FromArgb(227, 236, 243);
            this.tabItem3.BackColor2 = Color.FromArgb(155, 187, 210);
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.PredefinedColor = eTabItemColor.WinRarLike;
            this.tabItem3.Text = "密码保护";
            this.tabControlPanel1.Controls.Add(this.label13);
            this.tabControlPanel1.Controls.Add(this.lbRecName);
            this.tabControlPanel1.Controls.Add(this.lbUserName);
            this.tabControlPanel1.Controls.Add(this.lbUserType);
            this.tabControlPanel1.Controls.Add(this.label15);
            this.tabControlPanel1.Controls.Add(this.label11);
            this.tabControlPanel1.Controls.Add(this.btnSave);
            this.tabControlPanel1.Controls.Add(this.label7);
            this.tabControlPanel1.Controls.Add(this.label10);
            this.tabControlPanel1.Controls.Add(this.txtWangWang);
            this.tabControlPanel1.Controls.Add(this.label8);
            this.tabControlPanel1.Controls.Add(this.label9);
            this.tabControlPanel1.Controls.Add(this.txtQQ);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Controls.Add(this.txtYoua);
            this.tabControlPanel1.Controls.Add(this.txtRealName);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.txtIDCard);
            this.tabControlPanel1.Controls.Add(this.txtMobile);
            this.tabControlPanel1.Controls.Add(this.label2);
            this.tabControlPanel1.Controls.Add(this.label12);
            this.tabControlPanel1.Controls.Add(this.txtEmail);
            this.tabControlPanel1.Dock = DockStyle.Fill;
            this.tabControlPanel1.Location = new Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new Padding(1);
            this.tabControlPanel1.Size = new Size(507, 227);
            this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(227, 236, 243);
            this.tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(155, 187, 210);
            this.tabControlPanel1.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = SystemColors.ControlDark;
            this.tabControlPanel1.Style.BorderSide = eBorderSide.Bottom | eBorderSide.Left | eBorderSide.Right;
            this.tabControlPanel1.Style.GradientAngle = -90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label13.Location = new Point(29, 206);
            this.label13.Name = "label13";
            this.label13.Size = new Size(200, 12);
            this.label13.TabIndex = 45;
            this.label13.Text = "注意：登录名，注册后不能修改！";
            this.lbRecName.AutoSize = true;
            this.lbRecName.BackColor = Color.Transparent;
            this.lbRecName.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbRecName.Location = new Point(347, 38);
            this.lbRecName.Name = "lbRecName";
            this.lbRecName.Size = new Size(44, 12);
            this.lbRecName.TabIndex = 45;
            this.lbRecName.Text = "推荐人";
            this.lbUserName.AutoSize = true;
            this.lbUserName.BackColor = Color.Transparent;
            this.lbUserName.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbUserName.Location = new Point(93, 38);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new Size(44, 12);
            this.lbUserName.TabIndex = 45;
            this.lbUserName.Text = "登录名";
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.BackColor = Color.FromArgb(227, 236, 243);
            this.tabItem1.BackColor2 = Color.FromArgb(155, 187, 210);
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.PredefinedColor = eTabItemColor.WinRarLike;
            this.tabItem1.Text = "帐户基本信息";
            this.tabControlPanel2.Controls.Add(this.groupPanel2);
            this.tabControlPanel2.Controls.Add(this.groupPanel1);
            this.tabControlPanel2.Dock = DockStyle.Fill;
            this.tabControlPanel2.Location = new Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new Padding(1);
            this.tabControlPanel2.Size = new Size(507, 227);
            this.tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(227, 236, 243);
            this.tabControlPanel2.Style.BackColor2.Color = Color.FromArgb(155, 187, 210);
            this.tabControlPanel2.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = SystemColors.ControlDark;
            this.tabControlPanel2.Style.BorderSide = eBorderSide.Bottom | eBorderSide.Left | eBorderSide.Right;
            this.tabControlPanel2.Style.GradientAngle = -90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            this.groupPanel2.CanvasColor = SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.label20);
            this.groupPanel2.Controls.Add(this.buttonX3);
            this.groupPanel2.Controls.Add(this.label14);
            this.groupPanel2.Controls.Add(this.txtOldPayPwd);
            this.groupPanel2.Controls.Add(this.label16);
            this.groupPanel2.Controls.Add(this.txtNewPayPwd2);
            this.groupPanel2.Controls.Add(this.txtNewPayPwd1);
            this.groupPanel2.Controls.Add(this.label17);
            this.groupPanel2.Location = new Point(270, 24);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new Size(224, 165);
            this.groupPanel2.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 43;
            this.groupPanel2.Text = "支付密码";
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label20.Location = new Point(3, 129);
            this.label20.Name = "label20";
            this.label20.Size = new Size(168, 12);
            this.label20.TabIndex = 53;
            this.label20.Text = "默认支付密码为身份证后6位";
            this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX3.ColorTable = eButtonColor.BlueWithBackground;
            this.buttonX3.Location = new Point(141, 92);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new Size(75, 23);
            this.buttonX3.TabIndex = 52;
            this.buttonX3.Text = "保 存";
            this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label14.Location = new Point(3, 13);
            this.label14.Name = "label14";
            this.label14.Size = new Size(57, 12);
            this.label14.TabIndex = 45;
            this.label14.Text = "旧密码：";
            this.txtOldPayPwd.Border.Class = "TextBoxBorder";
            this.txtOldPayPwd.Location = new Point(66, 11);
            this.txtOldPayPwd.Name = "txtOldPayPwd";
            this.txtOldPayPwd.PasswordChar = '*';
            this.txtOldPayPwd.Size = new Size(150, 21);
            this.txtOldPayPwd.TabIndex = 46;
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label16.Location = new Point(3, 40);
            this.label16.Name = "label16";
            this.label16.Size = new Size(57, 12);
            this.label16.TabIndex = 45;
            this.label16.Text = "新密码：";
            this.txtNewPayPwd2.Border.Class = "TextBoxBorder";
            this.txtNewPayPwd2.Location = new Point(66, 65);
            this.txtNewPayPwd2.Name = "txtNewPayPwd2";
            this.txtNewPayPwd2.PasswordChar = '*';
            this.txtNewPayPwd2.Size = new Size(150, 21);
            this.txtNewPayPwd2.TabIndex = 46;
            this.txtNewPayPwd1.Border.Class = "TextBoxBorder";
            this.txtNewPayPwd1.Location = new Point(66, 38);
            this.txtNewPayPwd1.Name = "txtNewPayPwd1";
            this.txtNewPayPwd1.PasswordChar = '*';
            this.txtNewPayPwd1.Size = new Size(150, 21);
            this.txtNewPayPwd1.TabIndex = 46;
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label17.Location = new Point(3, 67);
            this.label17.Name = "label17";
            this.label17.Size = new Size(57, 12);
            this.label17.TabIndex = 45;
            this.label17.Text = "新重复：";
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.txtOldPwd);
            this.groupPanel1.Controls.Add(this.buttonX2);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.txtNewPwd2);
            this.groupPanel1.Controls.Add(this.txtNewPwd1);
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Location = new Point(12, 24);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(224, 165);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 43;
            this.groupPanel1.Text = "登陆密码";
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label4.Location = new Point(3, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(57, 12);
            this.label4.TabIndex = 45;
            this.label4.Text = "旧密码：";
            this.txtOldPwd.Border.Class = "TextBoxBorder";
            this.txtOldPwd.Location = new Point(66, 11);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.Size = new Size(150, 21);
            this.txtOldPwd.TabIndex = 46;
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = eButtonColor.BlueWithBackground;
            this.buttonX2.Location = new Point(140, 106);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(75, 23);
            this.buttonX2.TabIndex = 47;
            this.buttonX2.Text = "修 改";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label5.Location = new Point(3, 40);
            this.label5.Name = "label5";
            this.label5.Size = new Size(57, 12);
            this.label5.TabIndex = 45;
            this.label5.Text = "新密码：";
            this.txtNewPwd2.Border.Class = "TextBoxBorder";
            this.txtNewPwd2.Location = new Point(66, 65);
            this.txtNewPwd2.Name = "txtNewPwd2";
            this.txtNewPwd2.PasswordChar = '*';
            this.txtNewPwd2.Size = new Size(150, 21);
            this.txtNewPwd2.TabIndex = 46;
            this.txtNewPwd1.Border.Class = "TextBoxBorder";
            this.txtNewPwd1.Location = new Point(66, 38);
            this.txtNewPwd1.Name = "txtNewPwd1";
            this.txtNewPwd1.PasswordChar = '*';
            this.txtNewPwd1.Size = new Size(150, 21);
            this.txtNewPwd1.TabIndex = 46;
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label6.Location = new Point(3, 67);
            this.label6.Name = "label6";
            this.label6.Size = new Size(57, 12);
            this.label6.TabIndex = 45;
            this.label6.Text = "新重复：";
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.BackColor = Color.FromArgb(227, 236, 243);
            this.tabItem2.BackColor2 = Color.FromArgb(155, 187, 210);
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.PredefinedColor = eTabItemColor.WinRarLike;
            this.tabItem2.Text = "安全设置";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(505, 287);
            base.Controls.Add(this.tc);
            base.Controls.Add(this.btnClose);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmUserInfo";
            this.Text = "帐户基本信息";
            ((ISupportInitialize) this.tc).EndInit();
            this.tc.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
