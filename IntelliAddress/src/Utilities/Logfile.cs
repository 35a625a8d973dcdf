using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace IntelliAddress.Utilities
{
    /// <summary>
    /// One entry a line. Unless the log is plain, each line is the entry encrypted with AES under the
    /// program's log key, as Base64 of the IV followed by the cipher text.
    /// </summary>
    public class Logfile
    {
        public static Logfile inst;
        static readonly byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("IntelliAddress.Logfile"));

        readonly String path;
        readonly bool plain;

        internal Logfile(String path, bool plain)
        {
            this.path = path;
            this.plain = plain;
        }

        public void exception(Exception ex)
        {
            String entry = DateTime.Now.ToString("s") + " " + Regex.Replace(ex.ToString(), @"\r?\n\s*", " | ");
            File.AppendAllText(path, (plain ? entry : encrypt(entry)) + Environment.NewLine);
        }

        static String encrypt(String entry)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                byte[] plainBytes = Encoding.UTF8.GetBytes(entry);
                return Convert.ToBase64String(aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(plainBytes, 0, plainBytes.Length)).ToArray());
            }
        }

        internal static String decrypt(String line)
        {
            byte[] data = Convert.FromBase64String(line);
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = data.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }
    }
}
