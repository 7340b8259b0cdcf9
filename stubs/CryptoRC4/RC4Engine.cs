// Replacement for the outside CryptoRC4 library (RC4Engine.dll): real RC4 over the text's UTF-8 bytes, the
// crypted text held as Base64. Only the members the code calls. The key is the CryptoRC4.Key application
// setting, or the engine's own default key where the setting is absent.
namespace CryptoRC4
{
    using System;
    using System.Configuration;
    using System.Text;

    public class RC4Engine
    {
        private const string DefaultKey = "JaldeNo.RC4Engine";

        public string InClearText { get; set; } = "";
        public string CryptedText { get; set; } = "";

        public void Encrypt() => CryptedText = Convert.ToBase64String(Crypt(Encoding.UTF8.GetBytes(InClearText ?? "")));

        public void Decrypt() => InClearText = Encoding.UTF8.GetString(Crypt(Convert.FromBase64String(CryptedText ?? "")));

        /// <summary>RC4: the key schedules a 256-byte state whose output stream is XORed over the data; the same call decrypts.</summary>
        private static byte[] Crypt(byte[] data)
        {
            byte[] key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CryptoRC4.Key"] ?? DefaultKey);
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
                s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 255;
                (s[i], s[j]) = (s[j], s[i]);
            }
            byte[] result = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                (s[i], s[j]) = (s[j], s[i]);
                result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
            }
            return result;
        }
    }
}
