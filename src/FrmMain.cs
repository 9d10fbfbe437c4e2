/*
 * Lists sales invoices, sends the selected ones to the taxpayer system, and later asks that system
 * for each one's outcome. The constructor builds a PostgreSQL connection string from the launch
 * settings and registers one DBContext as a singleton before Bootstrap adds the remaining
 * services. ShowGrids reloads the invoice list, the send-status list and the current invoice's
 * history; a selection change refreshes only the history. Sending assigns serials and tax IDs and
 * links each new record to the invoice's previous one; inquiry moves pending records to success or
 * failure.
 */
using System.Windows.Forms;
using AssistantTax.Domain.F_factor;
using AssistantTax.Dto;
using AssistantTax.F_DBContext;
using AssistantTax.F_DBContext.F_CnfTax;
using AssistantTax.F_DBContext.F_Invoice;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Npgsql;
using Startup;
using TaxCollectData.Library;

namespace AssistantTax
{
    /// <summary>
    /// فرم اصلی: فاکتورهای فروش، ارسال به سامانه مودیان و استعلام وضعیت آنها
    /// </summary>
    public partial class FrmMain : Form
    {
        private readonly ServiceProvider _provider;

        public FrmMain(AssistantTaxDataBaseDto databaseDto)
        {
            InitializeComponent();
            var connection = new NpgsqlConnectionStringBuilder
            {
                Host = databaseDto.ServerIP,
                Database = databaseDto.DataBaseName,
                Username = databaseDto.Login,
                Password = databaseDto.Password,
            };
            var services = new ServiceCollection();
            // Registered as a singleton, so Service<DBContext>() calls in this form return the
            // same context, and its change tracker keeps entities from one click to the next.
            services.AddSingleton(_ => new DBContext(connection.ConnectionString));
            _provider = Bootstrap.ConfigureServices(services).BuildServiceProvider();
            Text += " - " + databaseDto.UserName;
            ShowGrids();
        }

        private T Service<T>() => _provider.GetRequiredService<T>();

        private void ShowGrids()
        {
            dgvInvoices.DataSource = Service<InvoiceService>().ViewReportTaxToList();
            dgvSendInvoice.DataSource = Service<InvoiceDtoService>().GetListViewSendInvoice();
            ShowReportTax();
        }

        /// <summary>
        /// سوابق ارسال فاکتور انتخاب شده
        /// </summary>
        private void ShowReportTax()
        {
            // When there is no current row, the history grid keeps whatever it showed before.
            if (dgvInvoices.CurrentRow?.DataBoundItem is ViewHeadreSendInvoiceToGovTax invoice)
                dgvReportTax.DataSource = Service<InvoiceService>().GetListViewReportTax(invoice.kh_for, invoice.factor);
        }

        private void dgvInvoices_SelectionChanged(object sender, EventArgs e)
        {
            ShowReportTax();
        }

        private TaxApiService TaxApi(CnfTaxDto cnfTax) => new TaxApiService(cnfTax.clientId, cnfTax.baseUrl, cnfTax.privateKey);

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Only the first configuration row is used; First throws if the CnfTax table is empty.
            var cnfTax = Service<CnfTaxService>().GetListCnfTaxDto().First();
            var api = TaxApi(cnfTax);
            var context = Service<DBContext>();
            // Sorting by kh_for and then factor fixes the serial order, whatever order the rows
            // were selected in.
            foreach (var invoice in dgvInvoices.SelectedRows.Cast<DataGridViewRow>().Select(r => (ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).OrderBy(p => p.kh_for).ThenBy(p => p.factor))
            {
                // The maximum is read again on each pass. Because the previous pass has already
                // committed its serial, the selected invoices get consecutive numbers: for
                // example, 101 and 102 after a maximum of 100.
                var serial = Service<CnfTaxService>().GetMaxTaxeSerial() + 1;
                var date = DateTimeOffset.FromUnixTimeMilliseconds(invoice.Indatim).LocalDateTime;
                var taxid = api.GenerateTaxId(cnfTax.clientId, date, (long)serial);
                var record = Service<InvoiceDtoService>().GetListInvoiceDto(taxid, serial, invoice.kh_for, invoice.factor);
                var answer = api.SendInvoices(record).First();
                var header = record[0].header;
                // با بازخوانی خودکار (EnableRetryOnFailure) تراکنش باید درون راهبرد اجرای context باشد
                context.Database.CreateExecutionStrategy().Execute(() =>
                {
                    using var transaction = context.Database.BeginTransaction();
                    // رکورد ارسال پیشین فاکتور، والد رکورد تازه می‌شود
                    var parent = context.FactorHeaderGovTax.FirstOrDefault(p => p.kh_for == invoice.kh_for && p.factor == invoice.factor);
                    // The one-to-one key allows only one record per (kh_for, factor). The old
                    // record is therefore detached and saved before the new one is added, because
                    // adding it first would break that unique index.
                    if (parent != null)
                    {
                        parent.kh_for = null;
                        parent.factor = null;
                        context.SaveChanges();
                    }
                    context.FactorHeaderGovTax.Add(new FactorHeaderGovTax
                    {
                        kh_for = invoice.kh_for,
                        factor = invoice.factor,
                        ParentFactorHeaderGovTaxID = parent?.ID,
                        TaxBillID = answer.taxid,
                        TaxeSerial = serial,
                        TaxBillUID = answer.uid,
                        TaxBillReferenceNumber = answer.referenceNumber,
                        TaxBillType = (byte)header.inty,
                        TaxBillSubject = (byte)header.ins,
                        TaxBillPattern = (byte)header.inp,
                        DataTimeSend = DateTime.Now,
                        TaxBillSendState = 1,
                    });
                    // Stores the serial just used in the configuration row, in the same
                    // transaction as the record that uses it.
                    context.CnfTax.Single(p => p.ID == cnfTax.ID).TaxeSerial = serial;
                    context.SaveChanges();
                    transaction.Commit();
                });
            }
            ShowGrids();
        }

        private void btnInquiry_Click(object sender, EventArgs e)
        {
            var api = TaxApi(Service<CnfTaxService>().GetListCnfTaxDto().First());
            var context = Service<DBContext>();
            var now = DateTime.Now;
            // Takes only records in state 1, which are sent but not yet answered. ToList loads
            // them before the loop changes them.
            foreach (var row in context.FactorHeaderGovTax.Where(p => p.TaxBillSendState == 1).ToList())
            {
                var answer = api.InquiryByReferenceNumber(row.TaxBillReferenceNumber);
                row.TaxBillStatus = JsonConvert.SerializeObject(answer);
                // Sets 2 for SUCCESS and 3 for any other status; either way, the record leaves
                // state 1 and is not inquired again.
                row.TaxBillSendState = (byte)(answer.status == "SUCCESS" ? 2 : 3);
                row.TaxBillInquiryDate = $"{InvoiceDtoService.ToShamsiDate(now)} {now:HH:mm}";
            }
            // Saves once after the loop, so an exception from any inquiry call leaves none of this
            // click's updates in the database.
            context.SaveChanges();
            ShowGrids();
        }
    }
}
