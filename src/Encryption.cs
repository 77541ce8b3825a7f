using System.Security.Cryptography;
using System.Text;

namespace recrruit2
{
    /// <summary>
    /// Hashes e-mails and passwords before they are stored in or compared with Users: SHA-256 of
    /// the UTF-8 text as lowercase hex, the same value as MariaDB's SHA2(text, 256).
    /// </summary>
    static class Encryption
    {
        public static string hashString(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }
}
