/*
 * Each test launches the program against a freshly built sample database, works the main window
 * through its buttons and grids, and checks the saved submission records through a separate
 * context. WithMainWindow runs a callback on the main window, Press selects invoice rows by index
 * and clicks a button, and SentRows returns the records ordered by ID. The cases cover serials on
 * send, stored inquiry outcomes, the history of a resent invoice, and an error shown to the user.
 */
using System.Windows.Forms;
using AssistantTax.Domain.F_factor;
using AssistantTax.Dto;
using AssistantTax.F_DBContext.F_Invoice;

namespace AssistantTax.Tests
{
    public class FrmMainTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the sample database is rebuilt before
        /// each one.
        /// </summary>
        public FrmMainTests() => SampleDatabase.Create();

        /// <summary>
        /// Searches child controls too, since the grids sit inside split containers; indexing [0]
        /// throws if no control has that name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// برنامه را اجرا می‌کند و act را یک بار بر رشتهٔ رابط در پنجرهٔ اصلی انجام می‌دهد
        /// </summary>
        static List<Form> WithMainWindow(Action<Form> act) =>
            ProgramRun.Run(StartTests.Args(SampleDatabase.Dto), form =>
            {
                if (form is FrmMain)
                    act(form);
                return true;
            });

        /// <summary>
        /// فاکتورهای ردیف‌های داده شده را انتخاب می‌کند و دکمه را می‌زند
        /// </summary>
        static void Press(Form form, string button, params int[] rows)
        {
            // Clearing the selection first makes the listed row indexes the whole selection.
            var grid = Find<DataGridView>(form, "dgvInvoices");
            grid.ClearSelection();
            foreach (var row in rows)
                grid.Rows[row].Selected = true;
            Find<Button>(form, button).PerformClick();
        }

        static List<FactorHeaderGovTax> SentRows()
        {
            // A new context reads what was committed, apart from the form's own long-lived
            // context.
            using var context = SampleDatabase.Context();
            return context.FactorHeaderGovTax.OrderBy(p => p.ID).ToList();
        }

        [Fact]
        public void Send_KeepsTheAnswerForEachPickedInvoiceWithTheNextSerials()
        {
            var shown = 0;
            WithMainWindow(form =>
            {
                Press(form, "btnSend", 0, 1);
                shown = Find<DataGridView>(form, "dgvSendInvoice").Rows.Count;
            });
            var rows = SentRows();
            // Rows 0 and 1 are invoices 1001 and 1002, which get the consecutive serials 101 and
            // 102 in that order.
            Assert.Equal(new[] { "1001/101", "1002/102" }, rows.Select(p => $"{p.factor}/{p.TaxeSerial}"));
            Assert.Equal(2, rows.Select(p => p.TaxBillID).Distinct().Count(p => p.Length == 22));
            Assert.Equal(2, rows.Select(p => p.TaxBillReferenceNumber).Distinct().Count(p => !string.IsNullOrEmpty(p)));
            Assert.All(rows, p => Assert.Equal(1, p.TaxBillSendState));
            using var context = SampleDatabase.Context();
            Assert.Equal(102, context.CnfTax.Single().TaxeSerial);
            Assert.Equal(2, shown);
        }

        [Fact]
        public void Inquiry_KeepsAndShowsSuccessOrTheFaultOfEachSentInvoice()
        {
            List<InvoiceDtoService.clsViewSendInvoice> shown = null;
            WithMainWindow(form =>
            {
                Press(form, "btnSend", 0, 1);
                Press(form, "btnInquiry");
                shown = (List<InvoiceDtoService.clsViewSendInvoice>)Find<DataGridView>(form, "dgvSendInvoice").DataSource;
            });
            // One row per sent invoice in send order: 1001 passes and 1002 fails, and the passing
            // one carries no message text.
            Assert.Equal(new[] { "SUCCESS", "FAILED" }, shown.Select(p => p.Status));
            Assert.Empty(shown[0].InquiryGov);
            // 1002 sends its line with no tax stuff id (DoNotSendRowsWithoutPriceAndID = 0)
            Assert.Contains("ردیف 2", shown[1].InquiryGov);
            Assert.Contains("sstid", shown[1].InquiryGov);
            Assert.All(SentRows(), p => Assert.NotNull(p.TaxBillInquiryDate));
            Assert.Equal(new byte[] { 2, 3 }, SentRows().Select(p => p.TaxBillSendState));
        }

        [Fact]
        public void PickingAnInvoice_ShowsItsRecordsWithThoseOfEarlierSends()
        {
            List<clsViewReportTax> records = null;
            List<InvoiceDtoService.clsViewSendInvoice> sent = null;
            WithMainWindow(form =>
            {
                // Invoice 1001 is sent twice, and the second send makes the first record its
                // parent.
                Press(form, "btnSend", 0);
                Press(form, "btnSend", 0, 2);
                // Moving the current cell back to row 0 makes the history grid show invoice 1001.
                Find<DataGridView>(form, "dgvInvoices").CurrentCell = Find<DataGridView>(form, "dgvInvoices").Rows[0].Cells[0];
                records = (List<clsViewReportTax>)Find<DataGridView>(form, "dgvReportTax").DataSource;
                sent = (List<InvoiceDtoService.clsViewSendInvoice>)Find<DataGridView>(form, "dgvSendInvoice").DataSource;
            });
            // Both records of 1001 are listed, newest serial first: 102 from the resend, then 101.
            Assert.Equal(new decimal[] { 102, 101 }, records.Select(p => p.TaxeSerial));
            // 1001 now points to its earlier serial 101, while 1003, sent once, has no parent and
            // shows 0.
            Assert.Equal(new[] { "1001/True/101", "1003/False/0" }, sent.Select(p => $"{p.factor}/{p.HasParentGovTax}/{p.ParentTaxeSerial}"));
        }

        [Fact]
        public void ErrorWhileHandlingAButton_ReachesTheUser()
        {
            string message = null;
            var pressed = false;
            ProgramRun.Run(StartTests.Args(SampleDatabase.Dto), form =>
            {
                // Any window other than the main one is taken to be the error message, and its
                // text is kept.
                if (!(form is FrmMain))
                {
                    message = ProgramRun.MessageText(form);
                    return true;
                }
                if (!pressed)
                {
                    pressed = true;
                    // Renaming the table makes the CnfTax query at the start of sending fail.
                    SampleDatabase.Execute("ALTER TABLE \"CnfTax\" RENAME TO \"CnfTaxOld\"");
                    // کلیک موس از راه پیام‌های پنجره، همان‌گونه که کلیک کاربر می‌رسد
                    var button = Find<Button>(form, "btnSend");
                    form.BeginInvoke(new Action(() => ProgramRun.Click(button)));
                }
                return message != null;
            });
            Assert.Contains("\"CnfTax\"", message);
        }
    }
}
