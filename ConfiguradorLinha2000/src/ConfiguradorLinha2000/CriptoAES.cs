/*
 * Encrypts and decrypts strings with AES, using a key and IV both drawn from one PBKDF2 stream
 * whose salt includes Auxiliar.VERSAO. Text enciphered under one VERSAO does not decipher under
 * another.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Cifra e decifra textos com AES (chave derivada da senha interna); o texto cifrado vai em Base64.
    /// </summary>
    public class CriptoAES
    {
        private readonly byte[] _chave;
        private readonly byte[] _iv;

        public CriptoAES()
        {
            Rfc2898DeriveBytes d = new Rfc2898DeriveBytes("Configurador Linha 2000", Encoding.UTF8.GetBytes("VR2000-" + Auxiliar.VERSAO), 1000);
            // The first 32 bytes become the AES-256 key and the next 16 the IV; the order of the
            // two GetBytes calls decides which is which.
            _chave = d.GetBytes(32);
            _iv = d.GetBytes(16);
        }

        public String Cifra(String texto)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateEncryptor(_chave, _iv))
            {
                byte[] b = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(t.TransformFinalBlock(b, 0, b.Length));
            }
        }

        public String DeCifra(String texto)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateDecryptor(_chave, _iv))
            {
                // Surrounding whitespace is trimmed before Base64 decoding; text that is not
                // Base64 throws FormatException.
                byte[] b = Convert.FromBase64String(texto.Trim());
                return Encoding.UTF8.GetString(t.TransformFinalBlock(b, 0, b.Length));
            }
        }
    }
}
