/*
 * Turns a password into a fixed-form hash string: the text is encoded as UTF-8 and hashed with
 * SHA-1, and ByteArrayToString writes the digest bytes out as hexadecimal text.
 */
using System.Text;
using System.Security.Cryptography;

namespace ZENNORIA.Administrator
{
    public class SecurityManager
    {
        public static string CreatePasswordHash(string pwd)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(pwd);
            byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(bytes);
            string hashedPassword = ByteArrayToString(hash);
            return hashedPassword;
        }

        private static string ByteArrayToString(byte[] arrInput)
        {
            int i;
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length - 1; i++)
            {
                // X2 gives two uppercase hex digits per byte, so byte 10 becomes "0A".
                sOutput.Append(arrInput[i].ToString("X2"));
            }
            return sOutput.ToString();
        }
    }
}
