/*
 * Hashes a string's UTF-8 bytes with MD5 and returns 32 upper-case hex characters. FrmLogin hashes
 * the password this way before CheckLogin, so stored values must use the same format.
 */
using System;
using System.Text;
namespace NetLink.Common
{
    /// <summary>
    /// 系统工具类
    /// </summary>
    public class SystemTools
    {
        /// <summary>
        /// MD5加密(UTF-8编码，32位大写十六进制)
        /// </summary>
        public static string MD5(string str)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // "X2" pads each byte to two upper-case digits, so 0x0A becomes "0A" and 16
                    // bytes give 32 characters.
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
