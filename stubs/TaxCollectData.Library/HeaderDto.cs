// جایگزین: بخشی از کتابخانهٔ کلاینت سازمان امور مالیاتی (TaxCollectData.Library) که در هیچ مخزن بسته‌ای نیست؛
// تنها اعضایی که برنامه مقدار می‌دهد.
namespace TaxCollectData.Library.Dto.Content.Contract
{
    /// <summary>
    /// سرآیند صورتحساب الکترونیکی
    /// </summary>
    public class HeaderDto
    {
        public string taxid { get; set; }
        public long? indatim { get; set; }
        public long? indati2m { get; set; }
        public int inty { get; set; }
        public string inno { get; set; }
        public string irtaxid { get; set; }
        public int inp { get; set; }
        public int ins { get; set; }
        public string tins { get; set; }
        public string Bid { get; set; }
        public string tinb { get; set; }
        public string bpc { get; set; }
        public string crn { get; set; }
        public string txidpn { get; set; }
        public string inadd { get; set; }
        public string cdcn { get; set; }
        public int? cdcd { get; set; }
        public int Iinty { get; set; }
        public string colId { get; set; }
        public string contractID { get; set; }
        public string department { get; set; }
        public decimal? tprdis { get; set; }
        public decimal? tdis { get; set; }
        public decimal tadis { get; set; }
        public decimal tvam { get; set; }
        public decimal todam { get; set; }
        public decimal tbill { get; set; }
        public decimal? tonw { get; set; }
        public decimal? torv { get; set; }
        public decimal? tocv { get; set; }
        public decimal cap { get; set; }
        public decimal? insp { get; set; }
        public decimal? tvop { get; set; }
    }
}
