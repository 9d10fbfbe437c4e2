using System.Reflection;
using System.Windows.Forms;

namespace AssistantTax.Tests
{
    /// <summary>
    /// اجرای Bootstrap.Main همان‌گونه که برنامهٔ حسابداری اجرا می‌کند، در یک رشتهٔ STA
    /// </summary>
    internal static class ProgramRun
    {
        static readonly MethodInfo Main = typeof(FrmMain).Assembly.GetType("Startup.Bootstrap").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// onForm بر رشتهٔ رابط برای هر پنجرهٔ باز فراخوانده می‌شود تا true بدهد و پنجره بسته شود
        /// (بی onForm، هر پنجره بی‌درنگ بسته می‌شود). پنجره‌های دیده شده را برمی‌گرداند.
        /// </summary>
        public static List<Form> Run(string[] args, Func<Form, bool> onForm = null)
        {
            var seen = new List<Form>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { Main.Invoke(null, new object[] { args }); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            var end = DateTime.Now.AddSeconds(60);
            while (!thread.Join(50))
            {
                Assert.True(DateTime.Now < end, "the program did not end");
                List<Form> forms;
                try { forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated).ToList(); }
                catch (InvalidOperationException) { continue; }
                foreach (var form in forms)
                {
                    if (!seen.Contains(form))
                        seen.Add(form);
                    form.Invoke(new Action(() =>
                    {
                        if (onForm?.Invoke(form) ?? true)
                            form.Close();
                    }));
                }
            }
            Assert.Null(error);
            return seen;
        }

        /// <summary>
        /// کلیک موس بر کنترل، با پیام‌های WM_LBUTTONDOWN و WM_LBUTTONUP که Mono به پنجره می‌دهد
        /// </summary>
        public static void Click(Control control)
        {
            var wndProc = typeof(NativeWindow).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Static);
            var msg = wndProc.GetParameters()[1].ParameterType;
            foreach (var message in new[] { 0x0201, 0x0202 })
                wndProc.Invoke(null, new[] { control.Handle, Enum.ToObject(msg, message), (object)(IntPtr)1, (IntPtr)(5 | 5 << 16) });
        }

        public static string MessageText(Form messageBox) =>
            messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(messageBox) as string;
    }
}
