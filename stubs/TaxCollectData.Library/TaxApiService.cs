// جایگزین: سامانهٔ مودیان سازمان امور مالیاتی و کلاینت آن، که اینجا در دسترس نیست. به هیچ سروری وصل نمی‌شود؛
// صورتحساب‌های ارسالی را تا پایان اجرای برنامه در حافظه نگه می‌دارد و پاسخ استعلام را از خود صورتحساب می‌سازد.
using System.Collections.Concurrent;
using TaxCollectData.Library.Dto.Content;

namespace TaxCollectData.Library
{
    /// <summary>
    /// پاسخ ارسال یک صورتحساب
    /// </summary>
    public class SendResult
    {
        public string taxid { get; set; }
        public string uid { get; set; }
        public string referenceNumber { get; set; }
    }

    /// <summary>
    /// پاسخ استعلام: SUCCESS یا FAILED با پیام خطاها
    /// </summary>
    public class InquiryResult
    {
        public string referenceNumber { get; set; }
        public string status { get; set; }
        public List<string> messages { get; set; } = new List<string>();
    }

    public class TaxApiService
    {
        public const int TaxIdLength = 22;
        static readonly ConcurrentDictionary<string, InvoiceDto> Sent = new ConcurrentDictionary<string, InvoiceDto>();

        public TaxApiService(string clientId, string baseUrl, string privateKey)
        {
        }

        /// <summary>
        /// شماره منحصر به فرد مالیاتی: شناسه حافظه، روز صدور و سریال (هگز) و یک رقم کنترل
        /// </summary>
        public string GenerateTaxId(string memoryId, DateTime date, long serial)
        {
            var days = (long)(date.Date - new DateTime(1970, 1, 1)).TotalDays;
            var id = $"{memoryId}{days:X5}{serial:X10}";
            return id + id.Sum(c => c) % 10;
        }

        public List<SendResult> SendInvoices(List<InvoiceDto> invoices)
        {
            return invoices.Select(invoice =>
            {
                var result = new SendResult { taxid = invoice.header.taxid, uid = Guid.NewGuid().ToString(), referenceNumber = Guid.NewGuid().ToString() };
                Sent[result.referenceNumber] = invoice;
                return result;
            }).ToList();
        }

        public InquiryResult InquiryByReferenceNumber(string referenceNumber)
        {
            var result = new InquiryResult { referenceNumber = referenceNumber };
            if (!Sent.TryGetValue(referenceNumber ?? "", out var invoice))
                result.messages.Add("صورتحسابی با این شماره پیگیری دریافت نشده است");
            else
                result.messages.AddRange(Check(invoice));
            result.status = result.messages.Count == 0 ? "SUCCESS" : "FAILED";
            return result;
        }

        static IEnumerable<string> Check(InvoiceDto invoice)
        {
            var h = invoice.header;
            var body = invoice.body ?? new List<Dto.Content.Contract.Body.InvoiceBodyDto>();
            if (h.taxid?.Length != TaxIdLength)
                yield return $"طول شماره منحصر به فرد مالیاتی (taxid) باید {TaxIdLength} نویسه باشد";
            if (body.Count == 0)
                yield return "صورتحساب ردیفی ندارد";
            for (int i = 0; i < body.Count; i++)
                if (string.IsNullOrWhiteSpace(body[i].sstid))
                    yield return $"ردیف {i + 1}: شناسه کالا/خدمت (sstid) خالی است";
            var totals = new (string name, decimal? header, decimal lines)[]
            {
                ("tprdis", h.tprdis, body.Sum(b => b.prdis ?? 0)),
                ("tdis", h.tdis, body.Sum(b => b.dis ?? 0)),
                ("tadis", h.tadis, body.Sum(b => b.adis ?? 0)),
                ("tvam", h.tvam, body.Sum(b => b.vam ?? 0)),
                ("todam", h.todam, body.Sum(b => b.odam ?? 0)),
                ("tbill", h.tbill, h.tadis + h.tvam + h.todam),
            };
            foreach (var t in totals.Where(t => (t.header ?? 0) != t.lines))
                yield return $"{t.name} سرآیند ({t.header}) با جمع ردیف‌ها ({t.lines}) برابر نیست";
        }
    }
}
