/*
 * Format checks built on regular expressions. IsTel accepts 11 digits that start with 1 followed
 * by a digit from 3 to 9. IsIDCard accepts any 15 digits, or 18 characters whose last one matches
 * a weighted checksum. A null argument throws from Regex.IsMatch.
 */
using System;
using System.Text.RegularExpressions;
namespace NetLink.Common
{
    /// <summary>
    /// 数据验证类
    /// </summary>
    public class Validate
    {
        /// <summary>
        /// 是否为手机号码(中国大陆11位手机号)
        /// </summary>
        public static bool IsTel(string str)
        {
            return Regex.IsMatch(str, @"^1[3-9]\d{9}$");
        }

        /// <summary>
        /// 是否为身份证号(15位，或末位为校验码的18位)
        /// </summary>
        public static bool IsIDCard(string str)
        {
            if (Regex.IsMatch(str, @"^\d{15}$"))
            {
                return true;
            }
            if (!Regex.IsMatch(str, @"^\d{17}[\dXx]$"))
            {
                return false;
            }
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += (str[i] - '0') * weight[i];
            }
            // The weighted sum of the first 17 digits, taken mod 11, indexes the check-character
            // table; a remainder of 2 selects 'X', and ToUpper lets a lower-case 'x' match.
            return "10X98765432"[sum % 11] == char.ToUpper(str[17]);
        }
    }
}
