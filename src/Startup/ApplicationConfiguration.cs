using System.Windows.Forms;

namespace AssistantTax
{
    /// <summary>
    /// پیکربندی Windows Forms پیش از ساختن فرم اصلی (net48 نسخهٔ ساخته‌شده‌ای از آن ندارد)
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
