using System.Security.Cryptography;
using System.Text;

namespace DotNet.FrameWork.Common.Encrypt
{
    /// <summary>
    /// 加密
    /// </summary>
    public class Encrypt
    {
        /// <summary>
        /// 按 MD5 或 SHA1 取字符串的散列(大写十六进制)
        /// </summary>
        public static string EncryptPassword(string PasswordString, string PasswordFormat)
        {
            // Only the exact, case-sensitive string "SHA1" selects SHA1. Any other value falls
            // back to MD5, including null and "sha1".
            HashAlgorithm algorithm = PasswordFormat == "SHA1" ? (HashAlgorithm)SHA1.Create() : MD5.Create();
            byte[] hash = algorithm.ComputeHash(Encoding.UTF8.GetBytes(PasswordString));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                // "X2" writes two uppercase hex digits per byte, so MD5 gives 32 characters and
                // SHA1 gives 40.
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
