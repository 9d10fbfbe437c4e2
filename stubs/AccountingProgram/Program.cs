// جایگزین: برنامهٔ حسابداری که AssistantTax را اجرا می‌کند. مشخصات بانک اطلاعاتی (JSON) را همان‌گونه که
// StringCipher.Decrypt می‌خواند رمز می‌کند و `mono AssistantTax.exe <رمز شده>` را اجرا می‌کند.
// اجرا: mono AccountingProgram.exe <فایل JSON> <مسیر AssistantTax.exe>
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AccountingProgram
{
    public static class Program
    {
        public static string Encrypt(string plainText)
        {
            var salt = new byte[16];
            using var rng = RandomNumberGenerator.Create();
            rng.GetBytes(salt);
            using var keyBytes = new Rfc2898DeriveBytes("AssistantTax", salt, 1000);
            using var aes = Aes.Create();
            aes.Key = keyBytes.GetBytes(32);
            aes.GenerateIV();
            using var encryptor = aes.CreateEncryptor();
            var plain = Encoding.UTF8.GetBytes(plainText);
            var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            return Convert.ToBase64String(salt.Concat(aes.IV).Concat(cipher).ToArray());
        }

        static int Main(string[] args)
        {
            var start = new ProcessStartInfo("mono", $"\"{args[1]}\" {Encrypt(File.ReadAllText(args[0]))}") { UseShellExecute = false };
            using var process = Process.Start(start);
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
