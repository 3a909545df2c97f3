/*
 * Entry point. It shows FrmLogin modally and runs the message loop with FrmMain only when login
 * returns OK. The static User and log fields carry the login result to the rest of the
 * application.
 */
using System;
using System.Windows.Forms;
namespace ElneVel
{
    public static class Program
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static Model.Users User;
        /// <summary>
        /// 操作日志(登录时填入UID和IP)
        /// </summary>
        public static Model.Logs log = new Model.Logs();

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, which is why it comes before the login form.
            Application.SetCompatibleTextRenderingDefault(false);
            FrmLogin login = new FrmLogin();
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
