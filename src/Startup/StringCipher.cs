using System.Security.Cryptography;
using System.Text;

namespace AssistantTax
{
    /// <summary>
    /// رمزگشایی آرگومان اجرای برنامه: base64 از salt (16 بایت)، IV (16 بایت) و متن رمز شده با AES-256-CBC،
    /// با کلیدی که PBKDF2 از عبارت عبور و salt می‌سازد
    /// </summary>
    public static class StringCipher
    {
        private const string PassPhrase = "AssistantTax";
        private const int Iterations = 1000;

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return "";
            var data = Convert.FromBase64String(cipherText);
            using var keyBytes = new Rfc2898DeriveBytes(PassPhrase, data.Take(16).ToArray(), Iterations);
            using var aes = Aes.Create();
            using var decryptor = aes.CreateDecryptor(keyBytes.GetBytes(32), data.Skip(16).Take(16).ToArray());
            var plain = decryptor.TransformFinalBlock(data, 32, data.Length - 32);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
