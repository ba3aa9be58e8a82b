using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Encrypts the account data kept in files and settings (SMS, TerMed, Viomedi) with AES; the text is
    /// Base64 of a fresh IV followed by the cipher text, so Decrypt reads back what Encrypt wrote.
    /// </summary>
    public static class Encryptor
    {
        private static readonly byte[] Schluessel = new Rfc2898DeriveBytes("de.syriRia.Settings.Encryptor",
            Encoding.UTF8.GetBytes("syriRiaSalz"), 1000).GetBytes(32);

        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Schluessel;
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] daten = Encoding.UTF8.GetBytes(text ?? "");
                        cs.Write(daten, 0, daten.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string verschluesselt)
        {
            byte[] daten = Convert.FromBase64String(verschluesselt);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Schluessel;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(daten, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] klar = dec.TransformFinalBlock(daten, iv.Length, daten.Length - iv.Length);
                    return Encoding.UTF8.GetString(klar);
                }
            }
        }
    }
}
