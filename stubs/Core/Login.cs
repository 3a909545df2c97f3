// Stand-in for the shop platforms' client library (淘宝 / 拍拍 / 有啊 seller back ends),
// written for this project: logs a seller in against the stand-in shop's data file (Shop.cs).
namespace Core
{
    public class LoginResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string Account { get; set; } // 登录成功的卖家账号
    }

    public class AutoLogin
    {
        public string Account { get; set; }
        public string Password { get; set; }

        public AutoLogin(string account, string password)
        {
            Account = account;
            Password = password;
        }

        public LoginResult DoLogin()
        {
            string msg, pwd;
            Shop.Data data = Shop.Load(out msg);
            bool ok = data != null && !string.IsNullOrEmpty(Account)
                && data.Sellers.TryGetValue(Account, out pwd) && pwd == (Password ?? "");
            return new LoginResult
            {
                Success = ok,
                Account = ok ? Account : null,
                Message = ok ? "登录成功" : data == null ? msg : "账号或密码错误"
            };
        }
    }

    public class CustomLoginEventArgs : System.EventArgs
    {
        public AutoLogin AutoLogin { get; set; }
        public LoginResult Result { get; set; }

        public CustomLoginEventArgs(AutoLogin autoLogin, LoginResult result)
        {
            AutoLogin = autoLogin;
            Result = result;
        }
    }
}
