// جایگزین: بخشی از کتابخانهٔ کلاینت سازمان امور مالیاتی (TaxCollectData.Library) که در هیچ مخزن بسته‌ای نیست؛
// تنها اعضایی که AutoMapper از ردیف فاکتور پر می‌کند.
namespace TaxCollectData.Library.Dto.Content.Contract.Body
{
    /// <summary>
    /// ردیف صورتحساب الکترونیکی
    /// </summary>
    public class InvoiceBodyDto
    {
        public string sstid { get; set; }
        public string sstt { get; set; }
        public string mu { get; set; }
        public decimal? am { get; set; }
        public decimal? fee { get; set; }
        public decimal? prdis { get; set; }
        public decimal? dis { get; set; }
        public decimal? adis { get; set; }
        public decimal? vra { get; set; }
        public decimal? vam { get; set; }
        public decimal? odam { get; set; }
        public decimal? tsstam { get; set; }
        public decimal? nw { get; set; }
        public string cut { get; set; }
        public decimal? exr { get; set; }
        public decimal? ssrv { get; set; }
        public decimal? sscv { get; set; }
    }
}
