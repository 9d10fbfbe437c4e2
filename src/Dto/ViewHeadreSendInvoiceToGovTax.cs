using System.ComponentModel;

namespace AssistantTax.Dto
{
    public class ViewHeadreSendInvoiceToGovTax
    {
        #region FactorHeadre
        [DisplayName("تاریخ")]
        public string FactorHeadreDate { get; set; }

        #endregion

        [DisplayName("تاریخ صورتحساب")]
        [Browsable(false)]
        public string Date { get; set; }
        [DisplayName("خریدار")]
        public decimal Code_kf { get; set; }
        [DisplayName("خریدار")]
        public string OnvanCode_kf { get; set; }

        [DisplayName("فاکتور")]
        public decimal factor { get; set; }
        [DisplayName("عملیات")]
        public string NameTitle { get; internal set; }
        [Browsable(false)]
        public decimal kh_for { get; set; }

        #region Tax 
        [Browsable(false)]
        [DisplayName("شماره منحصر به فرد مالیاتی")]
        public string Taxid { get; set; }               //شماره منحصر به فرد مالیاتی حافظه مالیاتی صورتحساب 21^24^ نویسه مهارشده"TaxId" است
        [Browsable(false)]
        [DisplayName("تاریخ صورتحساب")]
        public long Indatim { get; set; }           //تاریخ صدور صورتحساب 21^21^ عدد صحیح 8 رقمی بوده و باید قالب yyyymmdd متناظر با سال، ماه و روز صدور صورتحساب باشد"InDati2m" است
        [Browsable(false)]
        [DisplayName("تاریخ صورتحساب")]
        public long Indati2m { get; set; }          //تاریخ صدور صورتحساب دقیق 21^9^ عدد بوده و real time بودن و به دقیقه قابل ارائه بودن صورتحساب را نشان می‌دهد"Indatim" است
        [Browsable(false)]
        [DisplayName("نوع صورتحساب")]
        public int Inty { get; set; }                    //تیپ صورتحساب 21^1^ عدد صحیح بوده و فقط می‌تواند 1، 2 و یاد 3 باشد"InType" است
        [Browsable(false)]
        public string Inno { get; set; }                 //سریال صورتحساب 21^24^ نویسه به ماکسیمم طول 40 کاراکتر بوده و فقط می‌تواند شامل کاراکتر بوده و فقط می‌تواند شامل حروف،اعداد و خط تیره باشد "InvoiceNo" است
        [Browsable(false)]
        [DisplayName("شماره منحصر به فرد مالیاتی صورت حساب مرجع")]
        public string Irtaxid { get; set; }             //شماره منحصر به فرد مالیاتی صورتحساب مرجع 21^24^ نویسه مهار شده"IrTaxId" است
        [DisplayName("الگوی صورتحساب")]
        [Browsable(false)]
        public int Inp { get; set; }                     //الگوی صورتحساب 21^1^ عدد صحیح بوده و فقط باید مقادیر  یکی از شماره‌های الگوی مورد استفاده صورتحساب الکترونیکی (مطابق با جدول مندرج در بند 5-2 سامانه مودیان حافظه مالیاتی باشد"InP" است
        [DisplayName("موضوع صورتحساب")]
        [Browsable(false)]
        public int Ins { get; set; }                         //موضوع صورتحساب 21^1^ عدد صحیح بوده و فقط می‌تواند 1 و یا 2 باشد"InS" است
        [Browsable(false)]
        public string Tins { get; set; }                 //شماره اقتصادی فروشنده 21^12^ عدد باید به صورت یک رشته و شطرنجی پذیرش گردد"TinS" است
        [Browsable(false)]
        [DisplayName("///نوع شخص خریدار")]
        public int Tob { get; set; }                         //نوع شخصیت حقیقی یا حقوقی خریدار 21^1^ عدد صحیح بوده و فقط باید مقادیر 1 تا 5 را به عنوان ورودی را پذیرش نماید"TOB" است
        [Browsable(false)]
        [DisplayName("شناسه ملی/ شماره ملی/ شناسه مشارکت مدنی/ کد فراگیر اتباع غیرایرانی خریدار")]
        public string Bid { get; set; }                  // 21^20^ نویسه - 21^12^ عدد - 21^10^ عدد - 21^12^ عدد "BID"است
        [Browsable(false)]
        [DisplayName("شماره اقتصادی خریدار")]
        public string Tinb { get; set; }             //شماره اقتصادی  21^12^ عدد باید به صورت یک رشته 10 تا 12 شطرنجی پذیرش گردد"" خریدار است
        [DisplayName("کد شعبه فروشنده")]
        [Browsable(false)]
        public string Sbc { get; set; }              //کد شعبه فروشنده 21^10^ نویسه"SbC" است
        [DisplayName("کد پستی خریدار")]
        [Browsable(false)]
        public string Bpc { get; set; }                 //کد پستی 21^10^ عدد 10 رقمی بوده و بر اساس کدپستی ایران پیش بینی شود"BPC" است
        [DisplayName("کد شعبه خریدار")]
        [Browsable(false)]
        public string Bbc { get; set; }                  //کد شعبه خریدار 21^10^ نویسه"BbC" است
        [Browsable(false)]
        public int Ft { get; set; }
        [Browsable(false)]
        public string Bpn { get; set; }
        [Browsable(false)]
        [DisplayName("شماره پروانه گمرکی")]
        public string Scln { get; set; }                  //شماره پروانه 21^40^ نویسه "SCLN" است
        [Browsable(false)]
        public string Scc { get; set; }                 //کد گمرک 21^40^ نویسه "SCC" است
        [Browsable(false)]
        public string Crn { get; set; }                 //شماره منحصر به فرد ثبت سفارش 21^30^ نویسه مهارشده "CRN" است
        [Browsable(false)]
        public string Billid { get; set; }              //شماره قبض 21^50^ نویسه"BillID" است
        [Browsable(false)]
        public decimal Tprdis { get; set; }          //جمع مبلغ قبل از کسر تخفیف 21^20^ عدد اعشاری مثبت بوده و باید با جمع مقادیر فیلدهای ((مبلغ واحد- فی) و (تعداد مورد) ) برابر باشد"TpRdis" است
        [Browsable(false)]
        public decimal Tdis { get; set; }                //جمع کل تخفیفات 21^20^ عدد اعشاری مثبت بوده و باید با جمع مقادیر فیلد (مبلغ تخفیف) برابر باشد"TDis" است
        [Browsable(false)]
        public decimal Tadis { get; set; }               //جمع کل تخفیفات به تفکیک واحد پولی 21^20^ عدد اعشاری مثبت بوده و باید با جمع مقادیر فیلد (مبلغ تخفیف) به تفکیک واحد ارزی مطابق جدول مندرج در بند 6-2 سامانه مودیان حافظه مالیاتی برابر باشد"TaDis" است
        [Browsable(false)]
        public decimal Tvam { get; set; }                //جمع مبالغ پس از کسر تخفیف 21^20^ عدد اعشاری مثبت بوده و باید با جمع مقادیر فیلدهای ="Tprdis – Tdis" است "TvAm"است
        [Browsable(false)]
        public decimal Todam { get; set; }               //جمع کل عوارض محاسبه شده برای صورتحساب(عوارض برگشتی کالاها از صورتحساب کسر می‌شود) 21^20^ عدد اعشاری است"TOdAm" است
        [Browsable(false)]
        public decimal Tbill { get; set; }               //جمع کل صورتحساب 21^20^ عدد اعشاری است"TBill" است
        [Browsable(false)]
        public int Setm { get; set; }                    //نوع تسویه 21^1^ عدد صحیح بوده و بین مقدار 1 تا 4 باشد. در صورتی که نوع فاکتور فروش یا خرید داخلی باشد متد تسویه پیش فرض روزانه قرار داده شده و در صورتی که نوع فاکتور صادراتی باشد می توانند متد تسویه را به یکی از متد های ریالی واگذار نمایند"SETM" است
        [Browsable(false)]
        public decimal Cap { get; set; }                 //مبلغ پرداختی 21^20^ عدد اعشاری است"Cap" است
        [Browsable(false)]
        public decimal Insp { get; set; }                //مبلغ نمایش داده شده 21^20^ عدد اعشاری است"InSp" است
        [Browsable(false)]
        public decimal Tvop { get; set; }                //مبلغ نمایش داده شده پس از احتساب عوارض 21^20^ عدد اعشاری است"TvOp" است
        [Browsable(false)]
        public decimal Tax17 { get; set; }               //مبلغ یک و هفت دهم درصد 21^20^ عدد اعشاری مثبت است"Tax17" است
        [Browsable(false)]
        public string Cdcn { get; set; }                //شماره شناسایی مالیاتی 21^24^ نویسه "CDCN"است
        [Browsable(false)]
        public int Cdcd { get; set; }                    //تاریخ دستور اصلاح قیمت 21^8^ عدد صحیح بوده و باید فرمت تاریخ شمسی را داشته باشد"CDCD" است
        [Browsable(false)]
        public decimal Tonw { get; set; }                //جمع کل وزن (کیلوگرم) 21^20^ عدد اعشاری مثبت است"TONW" است
        [Browsable(false)]
        public decimal Torv { get; set; }                //جمع ارزش ریالی کالای مشمول عوارض 21^20^ عدد اعشاری بوده و باید با جمع مقادیر فیلد (ارزش ریالی کالای مشمول عوارض) جمیع ردیف‌های صورتحساب برابر باشد"TORV" است
        [Browsable(false)]
        public decimal Tocv { get; set; }                //جمع عوارض متعلقه 21^20^ عدد اعشاری مثبت بوده و باید با جمع مقادیر فیلد (جمع عوارض) جمیع ردیف‌های صورتحساب برابر باشد"TOCV" است
        #endregion


        #region Myvar
        public string MyID { get; set; }
        [DisplayName("متن پیام")]
        public string InquiryGov { get; internal set; }
        [DisplayName("وضعیت ارسال")]
        public string StrStatus { get; internal set; }
        public string Status { get; internal set; }
        [DisplayName("ای دی")]
        public string GovTaxUID { get; internal set; }
        #endregion

        public int FactorHeaderGovTaxID { get; internal set; }
    }
}
