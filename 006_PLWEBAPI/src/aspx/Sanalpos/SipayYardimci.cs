/*
 * Builds the hash_key Sipay expects from a pipe-joined data string. GenerateHashKey reads
 * appSecret from the shared M120 settings, derives an IV, salt and AES key through Sha1Hex and
 * Hex, and encrypts the data. The settings must be loaded before any call, or a null on that path
 * throws.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using MELVEREX;

namespace PL_WEB_API.aspx.Sanalpos
{
    /// <summary>Sipay yardımcıları.</summary>
    public static class SipayYardimci
    {
        /// <summary>
        /// Sipay'in hash_key'i: "toplam|taksit|para birimi|merchant key|invoice id" verisi, uygulama gizli anahtarının
        /// (app_secret) SHA-1'i ile rastgele tuzdan türetilen SHA-256 anahtarla AES-256-CBC şifrelenir;
        /// sonuç "iv:tuz:şifreli" olur ve içindeki "/" karakterleri "__" yazılır (Sipay belgesindeki yöntem).
        /// </summary>
        public static string GenerateHashKey(string data)
        {
            string appSecret = BaseRepository.m120Ayarlari.sanalPos.sipay.appSecret;
            var rnd = new Random();
            // Sixteen hex characters become 16 UTF-8 bytes, the block size AES needs for the IV.
            string iv = Sha1Hex(rnd.NextDouble().ToString()).Substring(0, 16);
            string password = Sha1Hex(appSecret);
            string salt = Sha1Hex(rnd.NextDouble().ToString()).Substring(0, 4);
            string saltWithPassword;
            using (var sha256 = SHA256.Create())
            {
                saltWithPassword = Hex(sha256.ComputeHash(Encoding.UTF8.GetBytes(password + salt)));
            }
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // The SHA-256 hex string has 64 characters; its first 32 become a 32-byte key, so
                // this is AES-256.
                aes.Key = Encoding.UTF8.GetBytes(saltWithPassword.Substring(0, 32));
                aes.IV = Encoding.UTF8.GetBytes(iv);
                byte[] veri = Encoding.UTF8.GetBytes(data);
                byte[] sifreli = aes.CreateEncryptor().TransformFinalBlock(veri, 0, veri.Length);
                string bundle = iv + ":" + salt + ":" + Convert.ToBase64String(sifreli);
                // Base64 can contain '/', so each one is written as '__'; '+' and '=' stay as they
                // are.
                return bundle.Replace("/", "__");
            }
        }

        private static string Sha1Hex(string s)
        {
            using (var sha1 = SHA1.Create())
            {
                return Hex(sha1.ComputeHash(Encoding.UTF8.GetBytes(s)));
            }
        }

        private static string Hex(byte[] b)
        {
            // For example, bytes 0xAB, 0x0F give "AB-0F", which becomes "ab0f".
            return BitConverter.ToString(b).Replace("-", "").ToLowerInvariant();
        }
    }
}
