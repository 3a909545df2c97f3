/*
 * Main window shown after login. It creates one DeliverClient bound to the orders list and the log
 * box, and lets the user pick a shop, fill in its account and password, and start or stop the
 * client. The shop index picks which account bound to Program.User fills the account box. The
 * client reports back through StatusChanged, which updates the button caption and locks the login
 * inputs while online. It also raises CustomLogin, which is answered by running the AutoLogin it
 * carries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElneVel.Common;
namespace ElneVel
{
    public class FrmMain : Office2007Form
    {
        private DeliverClient client;
        private ButtonX btnUserInfo;
        private ButtonX btnSafe;
        private ButtonX btnAsk;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private ComboBox cboShop;
        private TextBoxX txtAccount;
        private TextBoxX txtPwd;
        private CheckBox chkSiteLogin;
        private ButtonX btnStart;
        private ListView lvOrders;
        private RichTextBox rtbLog;

        public FrmMain()
        {
            InitializeComponent();
            // Program.User must already be set; Program.Main creates this form only after FrmLogin
            // returns OK.
            this.Text = "ElneVel - " + Program.User.UserName;
            client = new DeliverClient(lvOrders, rtbLog, Program.User.TitleKey);
            client.CurrentUser = Program.User;
            client.StatusChanged += new EventHandler(client_StatusChanged);
            client.CustomLogin += new DeliverClient.CustomLoginEventHandler(client_CustomLogin);
            // The handler is already wired by InitializeComponent, so this fires
            // cboShop_SelectedIndexChanged and fills txtAccount with the first shop's account.
            cboShop.SelectedIndex = 0;
        }

        private void btnUserInfo_Click(object sender, EventArgs e)
        {
            // All three top buttons share this handler; their Tag of 0, 1 or 2 is converted and
            // passed to FrmUserInfo.
            using (FrmUserInfo frm = new FrmUserInfo(Convert.ToInt32(((Control)sender).Tag)))
            {
                frm.ShowDialog();
            }
        }

        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            //店铺对应用户绑定的账户
            string[] accounts = { Program.User.TaoBao, Program.User.QQ, Program.User.Youa };
            // The array order must match cboShop's items: index 0 gives TaoBao, 1 gives QQ and 2
            // gives Youa.
            txtAccount.Text = accounts[cboShop.SelectedIndex];
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // One button toggles the client: a running client is stopped, otherwise it is started.
            if (client.IsRunning)
            {
                client.Stop();
                return;
            }
            // Login settings are rebuilt only while offline, so starting a client that is still
            // online keeps its current login.
            if (!client.IsOnline)
            {
                client.Tag = cboShop.Text;
                client.AutoLogin = new Core.AutoLogin(txtAccount.Text, txtPwd.Text);
                client.AutoDeliver = new Core.AutoDeliver();
                // A ticked site-login box sets IsCustomerLogin to false.
                client.IsCustomerLogin = !chkSiteLogin.Checked;
            }
            client.Start();
        }

        void client_CustomLogin(object sender, Core.CustomLoginEventArgs e)
        {
            //默认自定义登录：以当前账户登录店铺后台
            e.Result = e.AutoLogin.DoLogin();
        }

        void client_StatusChanged(object sender, EventArgs e)
        {
            btnStart.Text = client.IsRunning ? "停 止" : "启 动";
            // All four login inputs are disabled together while online, the same condition under
            // which btnStart_Click leaves the settings alone.
            cboShop.Enabled = txtAccount.Enabled = txtPwd.Enabled = chkSiteLogin.Enabled = !client.IsOnline;
        }

        private void InitializeComponent()
        {
            this.btnUserInfo = new ButtonX();
            this.btnSafe = new ButtonX();
            this.btnAsk = new ButtonX();
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX3 = new LabelX();
            this.cboShop = new ComboBox();
            this.txtAccount = new TextBoxX();
            this.txtPwd = new TextBoxX();
            this.chkSiteLogin = new CheckBox();
            this.btnStart = new ButtonX();
            this.lvOrders = new ListView();
            this.rtbLog = new RichTextBox();
            this.SuspendLayout();
            this.btnUserInfo.Location = new Point(12, 12);
            this.btnUserInfo.Name = "btnUserInfo";
            this.btnUserInfo.Size = new Size(100, 23);
            this.btnUserInfo.Tag = 0;
            this.btnUserInfo.Text = "帐户基本信息";
            this.btnUserInfo.Click += new EventHandler(this.btnUserInfo_Click);
            this.btnSafe.Location = new Point(118, 12);
            this.btnSafe.Name = "btnSafe";
            this.btnSafe.Size = new Size(100, 23);
            this.btnSafe.Tag = 1;
            this.btnSafe.Text = "安全设置";
            this.btnSafe.Click += new EventHandler(this.btnUserInfo_Click);
            this.btnAsk.Location = new Point(224, 12);
            this.btnAsk.Name = "btnAsk";
            this.btnAsk.Size = new Size(100, 23);
            this.btnAsk.Tag = 2;
            this.btnAsk.Text = "密码保护";
            this.btnAsk.Click += new EventHandler(this.btnUserInfo_Click);
            this.labelX1.Location = new Point(12, 48);
            this.labelX1.Size = new Size(45, 23);
            this.labelX1.Text = "店铺：";
            this.cboShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboShop.Items.AddRange(new object[] { "淘宝", "拍拍", "有啊" });
            this.cboShop.Location = new Point(57, 48);
            this.cboShop.Name = "cboShop";
            this.cboShop.Size = new Size(70, 21);
            this.cboShop.SelectedIndexChanged += new EventHandler(this.cboShop_SelectedIndexChanged);
            this.labelX2.Location = new Point(135, 48);
            this.labelX2.Size = new Size(45, 23);
            this.labelX2.Text = "账户：";
            this.txtAccount.Location = new Point(180, 48);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(120, 21);
            this.labelX3.Location = new Point(308, 48);
            this.labelX3.Size = new Size(45, 23);
            this.labelX3.Text = "密码：";
            this.txtPwd.Location = new Point(353, 48);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(120, 21);
            this.chkSiteLogin.Location = new Point(485, 48);
            this.chkSiteLogin.Name = "chkSiteLogin";
            this.chkSiteLogin.Size = new Size(85, 23);
            this.chkSiteLogin.Text = "网站登录";
            this.btnStart.Location = new Point(577, 48);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 23);
            this.btnStart.Text = "启 动";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.lvOrders.Location = new Point(12, 80);
            this.lvOrders.Name = "lvOrders";
            this.lvOrders.Size = new Size(640, 220);
            this.rtbLog.Location = new Point(12, 308);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.Size = new Size(640, 150);
            this.ClientSize = new Size(664, 470);
            this.Controls.Add(this.btnUserInfo);
            this.Controls.Add(this.btnSafe);
            this.Controls.Add(this.btnAsk);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cboShop);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.chkSiteLogin);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lvOrders);
            this.Controls.Add(this.rtbLog);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
