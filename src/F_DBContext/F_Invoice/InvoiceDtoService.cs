using AssistantTax.I_Utility.G_Function;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using TaxCollectData.Library.Dto.Content;
using TaxCollectData.Library.Dto.Content.Contract;
using TaxCollectData.Library.Dto.Content.Contract.Body;
using TaxCollectData.Library.Entity.Meghdar;
using TaxCollectData.Library.Entity.Provider;

namespace AssistantTax.F_DBContext.F_Invoice

{
    public class InvoiceDtoService
    {
        /// <summary>
        /// Set once in the constructor and used only to map item lines.
        /// </summary>
        private readonly IMapper Mapper;

        public InvoiceDtoService(DBContext context,IMapper mapper)
        {
            Mapper = mapper;
        }
        /// <summary>
        /// Builds the send-ready record for one invoice. The header fields come from the header
        /// view, and the item lines go through AutoMapper.
        /// </summary>
        public List<InvoiceDto> GetListInvoiceDto(string Taxid, decimal serial, decimal kh_for, decimal factor)
        {

            var header = new InvoiceDtoService.clsViewInvoiceHeader();
            var body = new List<InvoiceDtoService.clsViewInvoiceBody>();
            (header, body) = GetEntityHeaderInvoice(serial, factor);
            // Each call returns exactly one InvoiceDto, so callers always get a list with a single
            // element.
            var retList = new List<InvoiceDto>()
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
                        taxid=header.irtaxid,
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

            return retList;
        }
        private (clsViewInvoiceHeader clsViewInvoiceHeader,List<clsViewInvoiceBody> clsViewInvoiceBodies)  GetEntityHeaderInvoice(decimal a, decimal d)
        {

            return (new clsViewInvoiceHeader(),new List<clsViewInvoiceBody>());
        }
        #region Relation By GovTax
        #region Get Status
        /// <summary>
        /// The result can be null, so callers must check it before binding it to a grid.
        /// </summary>
        public List<clsViewSendInvoice> GetListViewSendInvoice()
        {
            return null;
        }
        #endregion
        #endregion
        #region Private function
        private string GetInvoiceDate(int a,string d,string f)
        {
            return null;
        }
        private (decimal, double) GetInvoiceSumPriceRial(int a,decimal d,decimal f,decimal o)
        {
            return (0,0);
        }
        #endregion
        #region Entity
        /// <summary>
        /// Header view of one invoice. Its members are copied one by one into HeaderDto, so a
        /// renamed or added member must also be handled in GetListInvoiceDto.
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

            /// <summary>
            /// Setters marked internal can only be assigned inside this assembly. Outside code,
            /// including the grids, sees these members as read-only.
            /// </summary>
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
            /// <summary>
            /// tonw reaches HeaderDto.tonw, but only code in this assembly can set it.
            /// </summary>
            public decimal? tonw { internal set; get; }
            public decimal? Torv { get; set; }

            public decimal? Tocv { get; set; }
            public string NumberKotaz { get; set; }
            public string DateKotaz { get; set; }
            public string CustomDateTime {  internal set; get; }

        }
        /// <summary>
        /// Item-line view of one invoice. A list of these becomes the invoice body through
        /// AutoMapper.
        /// </summary>
        public class clsViewInvoiceBody
        {
            /// <summary>
            /// RowValue is a field, not a property, so grids that bind by property never show it.
            /// </summary>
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
        /// One row of the send-status grid. The DisplayName attributes give the column titles, and
        /// Browsable(false) members stay out of the grid.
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
            /// <summary>
            /// Code_kf has the same DisplayName as OnvanCode_kf. Because Code_kf is hidden, only
            /// OnvanCode_kf shows as a column with that title.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("خریدار")] public decimal Code_kf { get; set; }
            [System.ComponentModel.DisplayName("خریدار")] public string OnvanCode_kf { get; set; }
            [System.ComponentModel.Browsable(false)]
            public decimal kh_for { get; set; }
            /// <summary>
            /// Inty, Inp and Ins carry display names but are hidden, so no grid column uses those
            /// titles.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("نوع صورتحساب")] public int Inty { get; set; }

            [System.ComponentModel.DisplayName("الگوی صورتحساب")]
            [System.ComponentModel.Browsable(false)]
            public int Inp { get; set; }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("موضوع صورتحساب")] public int Ins { get; set; }
            /// <summary>
            /// Defaults to true, so a row counts as having a parent record unless it is set to
            /// false.
            /// </summary>
            public bool HasParentGovTax { get; set; } = true;
            public string ParentTaxBillID { get; set; }
            public decimal ParentTaxeSerial { get; set; }
            public string ParentTaxBillStatus { get; set; }

            public string MyID { get; set; }
            /// <summary>
            /// Message text, status and the IDs below have internal setters. Only this assembly
            /// fills them, and the grid shows them read-only.
            /// </summary>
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
