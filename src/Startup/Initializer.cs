// جایگزین: جدول رشته‌های پنهان مبهم‌ساز. چیزی را رمزگشایی نمی‌کند و متن آشکاری برنمی‌گرداند؛
// تنها شمارهٔ کلیدی را که گرفته، به صورت متن پس می‌دهد.
namespace AssistantTax
{
    internal static class Initializer
    {
        internal static string xASSkaoxRU(int key)
        {
            return key.ToString();
        }
    }
}
