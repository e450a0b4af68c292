using System;
using System.Security.Cryptography;
using System.Text;

namespace ZYUtilTools
{
    /// <summary>
    /// 字符串辅助方法
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// The MD5 digest of the UTF-8 text as 32 lower-case hex characters.
        /// </summary>
        public static string GetMD5String(string text)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }
    }
}
