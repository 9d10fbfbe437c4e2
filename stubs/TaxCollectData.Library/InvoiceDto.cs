// جایگزین: بخشی از کتابخانهٔ کلاینت سازمان امور مالیاتی (TaxCollectData.Library) که در هیچ مخزن بسته‌ای نیست؛
// تنها اعضایی که برنامه به کار می‌برد.
using TaxCollectData.Library.Dto.Content.Contract;
using TaxCollectData.Library.Dto.Content.Contract.Body;

namespace TaxCollectData.Library.Dto.Content
{
    /// <summary>
    /// صورتحساب الکترونیکی: سرآیند و ردیف‌ها
    /// </summary>
    public class InvoiceDto
    {
        public HeaderDto header { get; set; }
        public List<InvoiceBodyDto> body { get; set; }
    }
}
