/*
 * Runs the login dialog. The constructor fills the user-type list from the distinct non-empty
 * AgentType values in the user table. On click, the handler checks that an account and a password
 * were entered, hashes the password with SystemTools.MD5 and passes both, with the selected type,
 * to bll.CheckLogin. A positive id loads the user into Program.User and records the id and this
 * machine's IPv4 address on Program.log. The dialog then closes with DialogResult.OK, which is the
 * result Program.Main waits for before it opens FrmMain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NetLink.Common;
namespace ElneVel
{
    public class FrmLogin : Office2007Form
    {
        /// <summary>
        /// Used by the constructor to build the type list and by the login handler to check the
        /// credentials and load the user.
        /// </summary>
        private BLL.Users bll = new BLL.Users();
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private TextBoxX txtUserName;
        private TextBoxX txtPwd;
        private ComboBox cboUserType;
        private ButtonX btnLogin;
        private ButtonX btnPWDBack;

        public FrmLogin()
        {
            InitializeComponent();
            //用户类型取自用户表
            foreach (DataRow row in bll.GetList("").Tables[0].Rows)
            {
                string type = row["AgentType"].ToString();
                // Empty types are skipped and repeats are dropped, so each type appears once, in
                // the order its first row comes back.
                if (type != "" && !cboUserType.Items.Contains(type))
                {
                    cboUserType.Items.Add(type);
                }
            }
            // With no usable rows nothing is selected, and cboUserType.Text is an empty string
            // when CheckLogin is called.
            if (cboUserType.Items.Count > 0)
            {
                cboUserType.SelectedIndex = 0;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string user = txtUserName.Text;
            string pwd = txtPwd.Text;
            StringBuilder msg = new StringBuilder();
            if (string.IsNullOrEmpty(user))
            {
                msg.Append("请输入账户！\r\n");
            }
            if (string.IsNullOrEmpty(pwd))
            {
                msg.Append("请输入密码！\r\n");
            }
            // Both missing-field messages are collected first, so leaving both boxes blank shows
            // one box with two lines.
            if (msg.Length > 0)
            {
                MessageBoxEx.Show(msg.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only an id greater than zero counts as success; zero or a negative id falls through
            // to the error box.
            int uid = bll.CheckLogin(user, SystemTools.MD5(pwd), cboUserType.Text);
            if (uid > 0)
            {
                Program.User = bll.GetModel(uid);
                Program.log.UID = uid;
                // Each IPv4 address overwrites the one before, so the last one returned is kept;
                // with none, Ip is left as it was.
                foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        Program.log.Ip = ip.ToString();
                    }
                }
                // Program.Main starts FrmMain only for OK; closing the dialog any other way ends
                // the application.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageBoxEx.Show("账户或密码错误！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnPWDBack_Click(object sender, EventArgs e)
        {
            // The using block disposes the recovery form once its modal dialog returns.
            using (FrmPWDBack frm = new FrmPWDBack())
            {
                frm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX3 = new LabelX();
            this.txtUserName = new TextBoxX();
            this.txtPwd = new TextBoxX();
            this.cboUserType = new ComboBox();
            this.btnLogin = new ButtonX();
            this.btnPWDBack = new ButtonX();
            this.SuspendLayout();
            this.labelX1.Location = new Point(20, 20);
            this.labelX1.Size = new Size(60, 23);
            this.labelX1.Text = "账户：";
            this.labelX2.Location = new Point(20, 52);
            this.labelX2.Size = new Size(60, 23);
            this.labelX2.Text = "密码：";
            this.labelX3.Location = new Point(20, 84);
            this.labelX3.Size = new Size(60, 23);
            this.labelX3.Text = "类型：";
            this.txtUserName.Location = new Point(80, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(160, 21);
            this.txtUserName.TabIndex = 0;
            this.txtPwd.Location = new Point(80, 52);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(160, 21);
            this.txtPwd.TabIndex = 1;
            this.cboUserType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUserType.Location = new Point(80, 84);
            this.cboUserType.Name = "cboUserType";
            this.cboUserType.Size = new Size(160, 21);
            this.cboUserType.TabIndex = 2;
            this.btnLogin.Location = new Point(80, 120);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(75, 23);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "登 录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnPWDBack.Location = new Point(165, 120);
            this.btnPWDBack.Name = "btnPWDBack";
            this.btnPWDBack.Size = new Size(75, 23);
            this.btnPWDBack.TabIndex = 4;
            this.btnPWDBack.Text = "找回密码";
            this.btnPWDBack.Click += new EventHandler(this.btnPWDBack_Click);
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new Size(270, 165);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.cboUserType);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnPWDBack);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
        }
    }
}
