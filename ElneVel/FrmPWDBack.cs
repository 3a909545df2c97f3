/*
 * Walks a user through resetting a forgotten password in three panels: account name, then the
 * security question's answer, then a new password. Only one panel is in view at a time; the others
 * are parked at y=400, below the shrunken form, and the form is resized to fit. The user record
 * loaded in step one is held in model, and the later steps rely on it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElneVel.Model;
using ElneVel.BLL;
using NetLink.Common;
namespace ElneVel
{
    public partial class FrmPWDBack : Office2007Form
    {
        private BLL.Users bll = new BLL.Users();
        public FrmPWDBack()
        {
            InitializeComponent();
            // Height 120 keeps only p1 in view; p2 and p3 sit lower in the designer layout.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Size = new Size(282, 120);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Set only by btnNext1_Click once the account is found; btnNext2_Click and btnSave_Click
        /// read it without a null check.
        /// </summary>
        Model.Users model;
        private void btnNext1_Click(object sender, EventArgs e)
        {
            //验证账户
            string user = txtUserName.Text;
            if (string.IsNullOrEmpty(user))
            {
                MessageBoxEx.Show("请输入账户");
                return;
            }
            if (bll.Exists(user, 0))
            {             
                p2.BringToFront();
                p2.Location = new Point(4, 4);
                p3.Location = new Point(4, 400);
                this.Size = new Size(282, 190);
                model = bll.GetModel(user);
                txtAsk.Text = model.Ask;
                return;
            }
            MessageBox.Show("账户无效！");
        }

        private void btnNext2_Click(object sender, EventArgs e)
        {
            string answer = txtAnswer.Text;
            if (string.IsNullOrEmpty(answer))
            {
                MessageBoxEx.Show("请输入密码答案"); 
                return;
            }
            // Exact, case-sensitive match against the stored answer, so different case or extra
            // spaces fail.
            if (answer == model.Answer)
            {
                p3.BringToFront();
                p3.Location = new Point(4, 4);
                p2.Location = new Point(4, 400);
                this.Size = new Size(282, 190);
                txtRealName.Text = model.RealName;
                return;
            }
            MessageBox.Show("答案错误！");
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            string newPwd1, newPwd2;
            newPwd1 = txtNewPwd1.Text;
            newPwd2 = txtNewPwd2.Text;
            StringBuilder msg = new StringBuilder();
            if (string.IsNullOrEmpty(newPwd1))
            {
                msg.Append("请输入新密码！\r\n");
            }
            // Also checked when newPwd1 is empty, so both messages can appear together in one
            // dialog.
            if (!newPwd1.Equals(newPwd2))
            {
                msg.Append("两次新密码必须一致！\r\n");
            }
            if (msg.Length > 0)
            {
                MessageBoxEx.Show(msg.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // model.PWD receives the SystemTools.MD5 result rather than the typed text.
            newPwd1 = SystemTools.MD5(newPwd1);
            model.PWD = newPwd1;
            // A count above zero means success; only then is the shared Program.log entry written
            // and the form closed.
            if (bll.UpdatePwd(model) > 0)
            {
                Program.log.Operation = "找回登陆密码！";
                BLL.Logs.Add(Program.log);
                MessageBoxEx.Show("修改成功！", "恭喜");
                this.Close();
            }
            else
            {
                MessageBoxEx.Show("修改失败！", "错误");
            }
        }

        private void btnPre1_Click(object sender, EventArgs e)
        {
            this.Size = new Size(282, 120);
            p2.Location = new Point(4, 400);
            p3.Location = new Point(4, 400);
            p1.BringToFront();
        }

        private void btnPre2_Click(object sender, EventArgs e)
        {
            p2.BringToFront();
            p2.Location = new Point(4, 4);
            p3.Location = new Point(4, 400);
            this.Size = new Size(282, 190);
        }
      
       
    }
}
