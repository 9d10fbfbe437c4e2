/*
 * Builds the tax-system invoice DTO for one factor from the local database, and lists the factors
 * already sent with their send status. GetListInvoiceDto calls GetEntityHeaderInvoice, which loads
 * the header through QueryFactorHeader and then the lines, stock items, tax-stuff records, buyer,
 * currency and seller settings. It computes each row's amounts, sums them into the header, copies
 * the header field by field into HeaderDto and maps the rows with AutoMapper.
 * GetListViewSendInvoice reuses QueryFactorHeader for factors that have a send record and decodes
 * each record through GetSendState. Shamsi dates travel as yyyy/MM/dd text and are converted with
 * ToDateTime and ToShamsiDate.
 */
using System.Globalization;
using AssistantTax.Domain.F_factor;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using TaxCollectData.Library.Dto.Content;
using TaxCollectData.Library.Dto.Content.Contract;
using TaxCollectData.Library.Dto.Content.Contract.Body;
using TaxCollectData.Library;

namespace AssistantTax.F_DBContext.F_Invoice

{
    /// <summary>
    /// Reads only: every query here uses AsNoTracking, so the shared DbContext gains no tracked
    /// entities from this service.
    /// </summary>
    public class InvoiceDtoService
    {
        /// <summary>
        /// Used only to turn the computed clsViewInvoiceBody rows into InvoiceBodyDto. AutoMapper
        /// throws at Map if no map between these types is configured.
        /// </summary>
        private readonly IMapper Mapper;
        private readonly DBContext _context;

        public InvoiceDtoService(DBContext context,IMapper mapper)
        {
            _context = context;
            Mapper = mapper;
        }
        /// <summary>
        /// Returns a list holding exactly one InvoiceDto for the factor identified by kh_for and
        /// factor. Taxid comes from the caller, not from the database. The header is copied field
        /// by field from the computed clsViewInvoiceHeader, while txidpn, irtaxid, inno, inadd and
        /// colId are sent as null and Iinty as 0.
        /// </summary>
        public List<InvoiceDto> GetListInvoiceDto(string Taxid, decimal serial, decimal kh_for, decimal factor)
        {

            // Throws if the factor does not exist or matches more than one header, because the
            // lookup inside uses Single.
            var (header, body) = GetEntityHeaderInvoice(kh_for, factor);
            return new List<InvoiceDto>()
            {
                new InvoiceDto
                {
                    header=new HeaderDto()
                    {
                        
                        inp= header.Inp,
                        inty= header.Inty,
                        ins= header.Ins,

                        indatim=  header.Indatim,
                        indati2m=  header.Indati2m,
                        txidpn = null,
                        irtaxid =  null,
                        inno =  null,
                        inadd =  null,
                        bpc=  header.Bpc,
                        cdcn=  header.Cdcn,
                        cdcd=  header.Cdcd,
                        Iinty = 0,
                        colId =  null,
                        insp =  header.Insp,

                        Bid = header.Bid,
                        cap =  header.Cap,
                        contractID =  header.ContractID,
                        crn =  header.Crn,
                        department = header.Department,
                        taxid=Taxid,
                        tbill = header.Tbill,
                        tinb = header.Tinb,
                        tins = header.Tins,
                        todam =  header.Todam,
                        torv =  header.Torv,
                        tocv =  header.Tocv,
                        tonw =  header.tonw,

                        tprdis =  header.Tprdis,
                        tvam =  header.Tvam,
                        tvop =  header.Tvop,
                        tadis =  header.Tadis,
                        tdis =  header.Tdis,
                    },
                    body = Mapper.Map<List<InvoiceBodyDto>>(body),
                }
            };
        }
        /// <summary>
        /// Loads one factor and computes its rows and totals. It issues separate queries for
        /// header, lines, stock items, tax-stuff records, buyer, currency, seller and tax settings,
        /// then does all arithmetic in memory. Rows follow the line order by radif, and the header
        /// totals are sums over the rows that survive the filter.
        /// </summary>
        private (clsViewInvoiceHeader clsViewInvoiceHeader,List<clsViewInvoiceBody> clsViewInvoiceBodies)  GetEntityHeaderInvoice(decimal kh_for, decimal factor)
        {
            // Single throws on zero or several matches, so the pair kh_for/factor must identify
            // exactly one header.
            var view = QueryFactorHeader(_context).Single(p => p.FactorHeader.kh_for == kh_for && p.FactorHeader.factor == factor);
            var h = view.FactorHeader;
            var lines = _context.factor.AsNoTracking().Where(p => p.kh_for == kh_for && p.factor == factor).OrderBy(p => p.radif).ToList();
            var codes = lines.Select(p => p.code_cala).ToList();
            // Stock items are keyed by code_cala for per-line lookup. ToDictionary throws if two
            // Anbar rows share a code_cala. Lines whose code has no Anbar row get a null anbar
            // below.
            var anbars = _context.Anbar.AsNoTracking().Include(p => p.goodsunit).Where(p => codes.Contains(p.code_cala)).ToDictionary(p => p.code_cala);
            var taxstuffIds = anbars.Values.Select(p => p.TaxStuffID).ToList();
            var taxstuffs = _context.Taxstuff.AsNoTracking().Where(p => taxstuffIds.Contains(p.ID)).ToDictionary(p => p.ID);
            // The buyer is the account of the lowest-radif line, as chosen in QueryFactorHeader.
            // If no account matches, buyer is null and Tinb, Bid and Bpc stay null.
            var buyer = _context.ViewHesab.AsNoTracking().FirstOrDefault(p => p.code == view.Code_kf);
            // A null currency marks the factor as rial: the exchange rate is then ignored for the
            // fee, and Cut and Exr stay null.
            var currency = _context.CurrencyUnits.AsNoTracking().FirstOrDefault(p => p.ID == h.CurrencyUnitsID);
            // Seller data is read from the first cnf row only.
            var seller = _context.cnf.AsNoTracking().FirstOrDefault();
            // The option is on only when the first CnfTax value equals 1. With no CnfTax row,
            // FirstOrDefault gives a default that is not 1, so every line is sent.
            var doNotSendRowsWithoutPriceAndID = _context.CnfTax.AsNoTracking().Select(p => p.DoNotSendRowsWithoutPriceAndID).FirstOrDefault() == 1;

            var body = new List<clsViewInvoiceBody>();
            foreach (var line in lines)
            {
                anbars.TryGetValue(line.code_cala, out var anbar);
                // With the option on, a line is skipped when its price is zero or it has no
                // tax-stuff ID, including lines with no stock item. Skipped lines also drop out of
                // every header total.
                if (doNotSendRowsWithoutPriceAndID && (line.price == 0 || anbar?.TaxStuffID == null))
                    continue;
                // The tax-stuff record is found only when the stock item carries an ID that exists
                // in Taxstuff. Otherwise taxstuff is null, the VAT rate becomes 0 and the
                // description falls back to the stock item name.
                var taxstuff = anbar?.TaxStuffID is decimal id && taxstuffs.TryGetValue(id, out var found) ? found : null;
                // The stock item's decimal count sets how far the quantity is rounded, with 0 when
                // the item is missing. Passing 0 as the rate for rial factors keeps the fee
                // unchanged.
                var (fee, tedad) = GetInvoiceSumPriceRial(anbar?.@decimal ?? 0, (decimal)line.tedad, (decimal)line.price, currency == null ? 0 : h.ExchangeRate);
                var row = new clsViewInvoiceBody
                {
                    Sstid = anbar?.TaxStuffID?.ToString("0"),
                    Sstt = taxstuff?.DescriptionOfID ?? anbar?.name,
                    UnitID = anbar?.goodsunit?.ID.ToString(),
                    tedad = tedad,
                    Am = (decimal)tedad,
                    Fee = fee,
                    Dis = line.takkh,
                    Vra = taxstuff?.Vat ?? 0,
                    odam = line.avarez,
                    Nw = line.NetWeight,
                    Ssrv = line.RialValue,
                    Sscv = line.CurrencyValue,
                    Cut = currency?.NumericCode,
                    Exr = currency == null ? null : h.ExchangeRate,
                };
                // Am and Fee were assigned just above, so Value cannot fail. Example: quantity 2,
                // rial fee 3000 gives Prdis 6000; Dis 500 gives Adis 5500; Vra 9 gives Vam 495;
                // odam 0 gives Tsstam 5995.
                row.Prdis = row.Am.Value * row.Fee.Value;
                row.Adis = row.Prdis - row.Dis;
                row.Vam = row.Adis.Value * row.Vra / 100;
                row.Tsstam = row.Adis + row.Vam + row.odam;
                body.Add(row);
            }

            // Parsed type, pattern and subject values fall back to 1 when the stored text is not
            // an integer. Each total is a sum over the kept rows, so an empty body gives zero
            // totals.
            var header = new clsViewInvoiceHeader
            {
                Date = GetInvoiceDate(1, h.date, h.timeOutput),
                Inty = int.TryParse(h.Inty, out var inty) ? inty : 1,
                Inp = int.TryParse(h.Inp, out var inp) ? inp : 1,
                Ins = int.TryParse(h.Ins, out var ins) ? ins : 1,
                Tins = seller?.CodeAgh,
                Tinb = buyer?.CodeAgh,
                Bid = buyer?.CodeMeli,
                Bpc = buyer?.CodePosti,
                Cap = h.MablagNaghd,
                Insp = h.MablagBedBes,
                Tprdis = body.Sum(p => p.Prdis),
                Tdis = body.Sum(p => p.Dis),
                Tadis = body.Sum(p => p.Adis ?? 0),
                Tvam = body.Sum(p => p.Vam),
                Todam = body.Sum(p => p.odam),
                tonw = body.Sum(p => p.Nw),
                Torv = body.Sum(p => p.Ssrv),
                Tocv = body.Sum(p => p.Sscv),
            };
            // Throws if h.date is not a three-part numeric yyyy/MM/dd string (see ToDateTime).
            header.DateTimeFactor = ToDateTime(h.date);
            header.Indatim = InvoiceService.ToUnixTimeMilliseconds(h.date, h.DataTimeCreate);
            header.Indati2m = InvoiceService.ToUnixTimeMilliseconds(h.DataTimeCreate);
            // The bill total is discount-adjusted amount plus VAT plus other duties, the same
            // formula as each row's Tsstam but over the sums.
            header.Tbill = header.Tadis + header.Tvam + header.Todam;
            return (header, body);
        }

        /// <summary>
        /// سرآیند فاکتور با خریدار (کد حساب ردیف اول)، نام عملیات و رکورد ارسال آن به سامانه مودیان
        /// </summary>
        internal static IQueryable<clsViewFactorHeader> QueryFactorHeader(DBContext context)
        {
            // The buyer account is the code_kf of the factor line with the lowest radif. The buyer
            // title and the operation name are looked up by that code and by kh_for. The send
            // record and its parent come through the navigation FactorHeaderGovTax_1. Results are
            // ordered by kh_for, then factor.
            return from h in context.FactorHeader.AsNoTracking()
                   let code_kf = context.factor.Where(f => f.kh_for == h.kh_for && f.factor == h.factor).OrderBy(f => f.radif).Select(f => f.code_kf).FirstOrDefault()
                   orderby h.kh_for, h.factor
                   select new clsViewFactorHeader
                   {
                       FactorHeader = h,
                       Code_kf = code_kf,
                       OnvanCode_kf = context.ViewHesab.Where(v => v.code == code_kf).Select(v => v.onvan).FirstOrDefault(),
                       NameTitle = context.Title.Where(t => t.Code == h.kh_for).Select(t => t.Name).FirstOrDefault(),
                       FactorHeaderGovTax = h.FactorHeaderGovTax_1,
                       ParentFactorHeaderGovTax = h.FactorHeaderGovTax_1.ParentFactorHeaderGovTax,
                   };
        }

        /// <summary>
        /// وضعیت ارسال: متن وضعیت، پاسخ سامانه (SUCCESS / FAILED) و پیام‌های آن
        /// </summary>
        internal static (string StrStatus, string Status, string InquiryGov) GetSendState(FactorHeaderGovTax row)
        {
            // A null row or a null status text yields null status and null messages. Otherwise the
            // stored JSON is parsed as InquiryResult, and its messages are joined with " | ".
            var answer = row?.TaxBillStatus == null ? null : JsonConvert.DeserializeObject<InquiryResult>(row.TaxBillStatus);
            // A null send state maps to the not-sent text, 1 and 2 to their own texts, and any
            // other value to the rejected text.
            var strStatus = row?.TaxBillSendState switch
            {
                null => "ارسال نشده",
                1 => "ارسال شده، در انتظار استعلام",
                2 => "پذیرفته شده",
                _ => "رد شده",
            };
            return (strStatus, answer?.status, answer == null ? null : string.Join(" | ", answer.messages));
        }

        /// <summary>
        /// تاریخ شمسی (yyyy/MM/dd) به DateTime
        /// </summary>
        internal static DateTime ToDateTime(string date)
        {
            // Expects year/month/day in the Persian calendar. Fewer than three parts throws
            // IndexOutOfRangeException, and a non-numeric part throws FormatException. Parts after
            // the third are parsed but ignored.
            var parts = date.Split('/').Select(int.Parse).ToArray();
            return new PersianCalendar().ToDateTime(parts[0], parts[1], parts[2], 0, 0, 0, 0);
        }

        /// <summary>
        /// DateTime به تاریخ شمسی (yyyy/MM/dd)
        /// </summary>
        internal static string ToShamsiDate(DateTime date)
        {
            var pc = new PersianCalendar();
            // Pads year to four digits and month and day to two, so a round trip through
            // ToDateTime turns an input like 1402/7/5 into 1402/07/05.
            return $"{pc.GetYear(date):0000}/{pc.GetMonth(date):00}/{pc.GetDayOfMonth(date):00}";
        }
        #region Relation By GovTax
        #region Get Status
        /// <summary>
        /// فاکتورهای ارسال شده با پاسخ سامانه و رکورد والد آنها
        /// </summary>
        public List<clsViewSendInvoice> GetListViewSendInvoice()
        {
            // The null filter runs in the database; AsEnumerable then moves the projection into
            // memory, where JSON parsing and date conversion run per row. A factor with a
            // malformed date makes the whole call throw.
            return QueryFactorHeader(_context).Where(p => p.FactorHeaderGovTax != null).AsEnumerable().Select(r =>
            {
                var (strStatus, status, inquiryGov) = GetSendState(r.FactorHeaderGovTax);
                return new clsViewSendInvoice
                {
                    DataTimeEdit = r.FactorHeader.DataTimeEdit,
                    DateTimeCreate = r.FactorHeader.DataTimeCreate,
                    DateTimeFactor = ToDateTime(r.FactorHeader.date),
                    FactorHeadreDate = r.FactorHeader.date,
                    factor = r.FactorHeader.factor,
                    kh_for = r.FactorHeader.kh_for,
                    NameTitle = r.NameTitle,
                    Code_kf = r.Code_kf,
                    OnvanCode_kf = r.OnvanCode_kf,
                    Inty = r.FactorHeaderGovTax.TaxBillType,
                    Inp = r.FactorHeaderGovTax.TaxBillPattern,
                    Ins = r.FactorHeaderGovTax.TaxBillSubject,
                    HasParentGovTax = r.ParentFactorHeaderGovTax != null,
                    ParentTaxBillID = r.ParentFactorHeaderGovTax?.TaxBillID,
                    ParentTaxeSerial = r.ParentFactorHeaderGovTax?.TaxeSerial ?? 0,
                    ParentTaxBillStatus = r.ParentFactorHeaderGovTax?.TaxBillStatus,
                    InquiryGov = inquiryGov,
                    StrStatus = strStatus,
                    Status = status,
                    GovTaxUID = r.FactorHeaderGovTax.TaxBillUID,
                    FactorHeaderGovTaxID = r.FactorHeaderGovTax.ID,
                    GovTaxReferenceNumber = r.FactorHeaderGovTax.TaxBillReferenceNumber,
                    CustomDateTime = r.FactorHeaderGovTax.CustomDateTime,
                };
            }).ToList();
        }
        #endregion
        #endregion
        #region Private function
        /// <summary>
        /// متن تاریخ صورتحساب: تاریخ شمسی date به صورت yyyy/MM/dd، و با withTime = 1 همراه با ساعت time
        /// </summary>
        private string GetInvoiceDate(int withTime,string date,string time)
        {
            // Round-tripping through the calendar normalizes padding and rejects invalid dates
            // with an exception. The time text is appended after a space only when withTime is 1
            // and time is not blank.
            var text = ToShamsiDate(ToDateTime(date));
            return withTime == 1 && !string.IsNullOrWhiteSpace(time) ? $"{text} {time}" : text;
        }
        /// <summary>
        /// فی ریالی (در فاکتور ارزی، فی fee ضربدر نرخ ارز exchangeRate) و مقدار amount گرد شده به decimals رقم اعشار کالا
        /// </summary>
        private (decimal, double) GetInvoiceSumPriceRial(int decimals,decimal amount,decimal fee,decimal exchangeRate)
        {
            // A positive rate converts the fee to rial, for example fee 1000 at rate 3 gives 3000,
            // while zero or a negative rate leaves it as is. Math.Round uses banker's rounding by
            // default, so 2.5 at 0 decimals gives 2. A decimals value outside 0 to 28 throws.
            return (exchangeRate > 0 ? fee * exchangeRate : fee, (double)Math.Round(amount, decimals));
        }
        #endregion
        #region Entity
        /// <summary>
        /// سرآیند فاکتور با خریدار، نام عملیات و رکورد ارسال
        /// </summary>
        internal class clsViewFactorHeader
        {
            public FactorHeader FactorHeader { get; set; }
            public decimal Code_kf { get; set; }
            public string OnvanCode_kf { get; set; }
            public string NameTitle { get; set; }
            public FactorHeaderGovTax FactorHeaderGovTax { get; set; }
            public FactorHeaderGovTax ParentFactorHeaderGovTax { get; set; }
        }
        /// <summary>
        /// Header values computed by GetEntityHeaderInvoice before they are copied into HeaderDto.
        /// Members with internal setters can be filled only inside this assembly.
        /// </summary>
        public class clsViewInvoiceHeader
        {
            public string ID { get; set; }
            public string Date { get; set; }
            public DateTime DateTimeCreate { get; set; }
            [System.ComponentModel.Browsable(false)]
            public DateTime DateTimeFactor { get; set; }
            public string irtaxid { get; set; }
            public long? Indatim { get; set; }
            public long? Indati2m { get; set; }
            public DateTime? DateTimeEdit { get; set; }
            public string Taxid { get; set; }
            public int Inty { get; set; }
            public int Inp { get; set; }
            public int Ins { get; set; }
            public int Tob { get; set; }
            public string Bpc { get; set; }
            public string Department { get; set; }
            public string ContractID { get; set; }
            public int FactorHeaderGovTaxID { get; set; }

            public decimal MablagBedBes {  internal set; get; }
            public string CodeAgh { internal set; get; }
            public string CodeMeli { internal set; get; }
            public string CodePosti {  internal set; get; }
            public string ParentTaxID { internal set; get; }
            public byte TypeTasvieh { internal set; get; }
            public decimal MablagNaghd { internal set; get; }
            public decimal? Tprdis { get; set; }
            public decimal? Tdis { get; set; }
            public decimal Tadis { get; set; }
            public decimal Tvam { get; set; }
            public decimal Todam { get; set; }
            public decimal? Tvop { get; set; }
            public decimal Tbill { get; set; }
            public decimal Cap { get; set; }
            public decimal? Insp { get; set; }
            public string Tins { get; set; }
            public string Tinb { get; set; }
            public string Bid { get; set; }
            public string Crn { get; set; }
            public string Bbc { get; set; }
            public string Cdcn { get; set; }
            public int? Cdcd {  get; set; }

            public int? CurrencyUnitsID { internal set; get; }
            public string NumericCode { internal set;  get; }
            public decimal ExchangeRate { internal set; get; }
            public decimal? tonw { internal set; get; }
            public decimal? Torv { get; set; }

            public decimal? Tocv { get; set; }
            public string NumberKotaz { get; set; }
            public string DateKotaz { get; set; }
            public string CustomDateTime {  internal set; get; }

        }
        /// <summary>
        /// One computed invoice row. Am repeats the rounded tedad as decimal, and Prdis, Adis, Vam
        /// and Tsstam are derived from Am, Fee, Dis, Vra and odam in GetEntityHeaderInvoice.
        /// </summary>
        public class clsViewInvoiceBody
        {
            internal decimal RowValue;
            public decimal? Adis { get; set; }
            public decimal? Am { get; set; }
            public decimal? Fee { get; set; }
            public string Sstid { get; set; }
            public string Sstt { get; set; }
            public decimal Dis { get; set; }
            public decimal Vra { get; set; }
            public decimal? Cop { get; set; }
            public decimal Vam { get; set; }
            public decimal Odr { get; set; }
            public decimal Prdis { get; set; }
            public decimal? Tsstam { get; set; }
            public decimal Vop { get; set; }
            public decimal odam { get; set; }
            public decimal? Nw { get; set; }
            public string Cut { get; set; }
            public decimal? Exr { get; set; }
            public decimal? Ssrv { get; set; }
            public decimal? Sscv { get; set; }
            public string Bsrn { internal set; get; }
            public decimal Code_cala { internal set; get; }
            public byte SendDescription { internal set; get; }
            public string NameCala { internal set; get; }

            public string Mem4 { internal set; get; }
            public double gotr { internal set; get; }
            public double arzz { internal set; get; }
            public double tull { internal set; get; }
            public double tedad { internal set; get; }
            public double mas { internal set; get; }
            public int mm {internal set; get; }
           
            public string N_factor { internal set; get; }
            public double zaribgotr { internal set; get; }
            public byte TypeGotr { internal set; get; }
            public byte SangKhdmMohit { internal set; get; }
            public double gatee { internal set; get; }
            public byte Metermokaab { internal set; get; }
            public double price { internal set; get; }
            public decimal CurrencyValue {  internal set; get; }
            public decimal RialValue { internal set; get; }
            public decimal NetWeight {  internal set; get; }
            public string UnitID { internal set; get; }
            public string IDHag { internal set; get; }
            public int TypeVisibleMaliat { internal set; get; }
        }
        /// <summary>
        /// Grid row for a sent factor. Browsable(false) hides a property from designer and
        /// data-binding column lists, and DisplayName sets the caption shown for it.
        /// </summary>
        public class clsViewSendInvoice
        {    
            [System.ComponentModel.Browsable(false)]
            public DateTime? DataTimeEdit { get; set; }
            [System.ComponentModel.Browsable(false)] public DateTime DateTimeCreate { get; set; }
            [System.ComponentModel.Browsable(false)]public DateTime DateTimeFactor { get; set; }

            [System.ComponentModel.DisplayName("تاریخ")]  public string FactorHeadreDate { get; set; }


            [System.ComponentModel.DisplayName("فاکتور")] public decimal factor { get; set; }
            [System.ComponentModel.DisplayName("عملیات")]
            public string NameTitle
            {
                get; internal set;
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("خریدار")] public decimal Code_kf { get; set; }
            [System.ComponentModel.DisplayName("خریدار")] public string OnvanCode_kf { get; set; }
            [System.ComponentModel.Browsable(false)]
            public decimal kh_for { get; set; }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("نوع صورتحساب")] public int Inty { get; set; }

            [System.ComponentModel.DisplayName("الگوی صورتحساب")]
            [System.ComponentModel.Browsable(false)]
            public int Inp { get; set; }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("موضوع صورتحساب")] public int Ins { get; set; }
            /// <summary>
            /// Starts as true, but GetListViewSendInvoice always overwrites it with whether a
            /// parent record exists.
            /// </summary>
            public bool HasParentGovTax { get; set; } = true;
            public string ParentTaxBillID { get; set; }
            public decimal ParentTaxeSerial { get; set; }
            public string ParentTaxBillStatus { get; set; }

            public string MyID { get; set; }
            [System.ComponentModel.DisplayName("متن پیام")]
            public string InquiryGov {get; internal set; }

            [System.ComponentModel.DisplayName("وضعیت ارسال")]
            public string StrStatus { get; internal set; }
            public string Status { get; internal set; }

            [System.ComponentModel.DisplayName("ای دی")]
            public string GovTaxUID { get; internal set; }
            public int FactorHeaderGovTaxID { get; internal set; }
            public string GovTaxReferenceNumber { get; internal set; }
            public string CustomDateTime { get; internal set; }

        }
        #endregion
    }
}
