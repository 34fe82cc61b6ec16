/*
 * Returns the MD5 digest of the input's bytes in the system default encoding as 32 lowercase
 * hexadecimal characters.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace ConfiguradorLinha2000
{
    public static class Cripto
    {
        public static String GetMD5Hash(String input)
        {
            byte[] data;
            using (MD5 md5Hash = MD5.Create())
                data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, keeping leading zeros.
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }
    }
}
