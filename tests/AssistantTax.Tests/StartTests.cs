/*
 * Runs the program's entry point the way the accounting program launches it, then checks which
 * windows appear. Args serializes the database settings to JSON, encrypts the text with the
 * accounting program's Encrypt and places it after a leading argument.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Startup;

namespace AssistantTax.Tests
{
    public class StartTests
    {
        internal static string[] Args(object dto) => new[] { "--ignored", AccountingProgram.Program.Encrypt(JsonConvert.SerializeObject(dto)) };

        [Fact]
        public void Start_OpensMainWindowOnTheDatabaseOfTheArgument()
        {
            var dto = SampleDatabase.Create();
            var rows = 0;
            var forms = ProgramRun.Run(Args(dto), form =>
            {
                // This runs on the UI thread for each visible form. It records the grid's row
                // count, then returns true so the form closes and the program ends.
                rows = ((DataGridView)form.Controls.Find("dgvInvoices", true)[0]).Rows.Count;
                return true;
            });
            var main = Assert.IsType<FrmMain>(Assert.Single(forms));
            Assert.Contains(dto.UserName, main.Text);
            // Four rows match the four invoices in the sample data.
            Assert.Equal(4, rows);
        }

        [Fact]
        public void Start_WithoutArgument_ShowsMessageAndEnds()
        {
            // With no arguments, one window is shown and closed by Run, and it is not the main
            // form.
            var form = Assert.Single(ProgramRun.Run(new string[0]));
            Assert.IsNotType<FrmMain>(form);
        }

        [Theory]
        [InlineData("null")]
        [InlineData("{\"UserID\":0}")]
        public void Start_WithoutUser_EndsWithNoWindow(string json)
        {
            // Neither case creates the database, and no window is shown.
            Assert.Empty(ProgramRun.Run(new[] { AccountingProgram.Program.Encrypt(json) }));
        }
    }
}
