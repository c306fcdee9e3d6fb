/*
 * Encrypts and decrypts strings with a key rebuilt from an app setting on every call. Decryption
 * splits the Base64-decoded bytes into a 16-byte IV and the ciphertext. Encryption draws a fresh
 * IV and writes it ahead of the ciphertext. Both rely on Aes.Create's default mode and padding, so
 * the two sides must match.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PL_WINFORMS.classes
{
    // Firmanın config dosyası (c:\M320\<firma>\config) veritabanı parametrelerini şifreli tutar: AES-256-CBC, anahtar
    // DAL_CRYPTO_ANAHTAR ayarındaki parolanın SHA-256'sı, metin IV (16 bayt) + şifreli metnin Base64'üdür.
    public class DalCrypto
    {
        private static byte[] Anahtar()
        {
            string parola = ConfigurationManager.AppSettings["DAL_CRYPTO_ANAHTAR"];
            // A missing or empty setting throws before any crypto work starts.
            if (string.IsNullOrEmpty(parola))
                throw new ConfigurationErrorsException("DAL_CRYPTO_ANAHTAR ayarı yok.");
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(parola));
        }

        public string DecryptString(string sifreli)
        {
            // Trim drops whitespace and line breaks around the stored text. Decoded data shorter
            // than 16 bytes makes Array.Copy throw.
            byte[] veri = Convert.FromBase64String(sifreli.Trim());
            using (var aes = Aes.Create())
            {
                aes.Key = Anahtar();
                byte[] iv = new byte[16];
                Array.Copy(veri, iv, 16);
                aes.IV = iv;
                using (var cozucu = aes.CreateDecryptor())
                using (var ms = new MemoryStream(veri, 16, veri.Length - 16))
                using (var cs = new CryptoStream(ms, cozucu, CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs, Encoding.UTF8))
                    return sr.ReadToEnd();
            }
        }

        // Firmanın config dosyasını yazan karşılığı.
        public string EncryptString(string acik)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Anahtar();
                // A new random IV on each call means the same plaintext encrypts to a different
                // string each time.
                aes.GenerateIV();
                using (var sifreleyici = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, 16);
                    // The inner using must end before ToArray so that the final padded block is
                    // flushed; MemoryStream.ToArray still works after the stream is closed.
                    using (var cs = new CryptoStream(ms, sifreleyici, CryptoStreamMode.Write))
                    {
                        byte[] b = Encoding.UTF8.GetBytes(acik);
                        cs.Write(b, 0, b.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }
}
