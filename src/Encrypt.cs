/*
 * Encrypts and decrypts short strings with Triple DES in ECB mode and returns Base64 text. The key
 * is the MD5 hash of a fixed passphrase. Encryption binds the text to this computer by appending
 * "|" and the machine name, and decryption checks that name.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SmsWin
{
    class Encrypt
    {
        private static string ChaveEncriptacao = "ENCRYPTION_KEY_PLACEHOLDER";
        private static TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
        private static MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

        public static string Encriptar(string Texto)
        {
            // The MD5 digest is 16 bytes, a valid Triple DES key length. The shared static
            // provider is re-keyed on every call.
            des.Key = hashmd5.ComputeHash(Encoding.ASCII.GetBytes(ChaveEncriptacao));
            des.Mode = CipherMode.ECB;
            ICryptoTransform DESEncrypt = des.CreateEncryptor();

            byte[] buff = System.Text.Encoding.UTF8.GetBytes(Texto + "|" + Environment.MachineName);

            return System.Convert.ToBase64String(DESEncrypt.TransformFinalBlock(buff, 0, buff.Length));
        }


        public static string Desencriptar(string Texto)
        {
            if (!string.IsNullOrEmpty(Texto))
            {
                des.Key = hashmd5.ComputeHash(Encoding.ASCII.GetBytes(ChaveEncriptacao));
                des.Mode = CipherMode.ECB;
                ICryptoTransform DESDecrypt = des.CreateDecryptor();

                byte[] buffer = Convert.FromBase64String(Texto);
                string chave = System.Text.Encoding.UTF8.GetString(DESDecrypt.TransformFinalBlock(buffer, 0, buffer.Length));
                string[] ar = chave.Split('|');
                // Example: "abc|PC1" on PC1 returns "abc". Because LastIndexOf is used, "a|b|PC1"
                // returns "a|b".
                if (ar.Length > 1 && Environment.MachineName == ar[ar.Length - 1])
                    return chave.Substring(0, chave.LastIndexOf('|'));
            }

            // Null or empty input and a machine-name mismatch both give an empty string.
            return string.Empty;
        }
    }
}
