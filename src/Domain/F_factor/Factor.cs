using System;

namespace AssistantTax.Domain.F_factor
{
    /// <summary>
    /// فاکتورها
    /// </summary>
    public class Factor
    {
        /// <summary>
        /// Declared virtual so Entity Framework Core lazy-loading or change-tracking proxies can
        /// override it. Without lazy loading it stays null unless the query includes the header or
        /// code assigns it.
        /// </summary>
        public virtual FactorHeader Factorheader { get; set; }
        /// <summary>
        /// ر دیف
        /// </summary>
        public long recIndex { get; set; }
        /// <summary>
        /// کد (حجمی)
        /// </summary>
        public decimal kh_for { get; set; }
        /// <summary>
        /// کد کالا
        /// </summary>
        public decimal code_cala { get; set; }
        /// <summary>
        /// ضریب(رو)
        /// </summary>
        public decimal factor { get; set; }
        /// <summary>
        /// شماره سند
        /// </summary>
        public string sh_san_f { get; set; }
        /// <summary>
        /// کد کارت فعالیت
        /// </summary>
        public decimal code_kf { get; set; }
        /// <summary>
        /// تعداد
        /// </summary>
        public double tedad { get; set; }
        /// <summary>
        /// قیمت
        /// </summary>
        public double price { get; set; }
        /// <summary>
        /// mem5(خالی)
        /// </summary>
        public string mem5 { get; set; }
        /// <summary>
        /// mem(کسر و دور)
        /// </summary>
        public string mem { get; set; }
        /// <summary>
        /// mem2(خالی)
        /// </summary>
        public string mem2 { get; set; }
        /// <summary>
        /// mem3(خالی)
        /// </summary>
        public string mem3 { get; set; }
        /// <summary>
        /// تراف
        /// </summary>
        public decimal taraff { get; set; }
        /// <summary>
        /// شرح
        /// </summary>
        public string sharhh { get; set; }
        /// <summary>
        /// شرح2
        /// </summary>
        public string sharhh2 { get; set; }
        /// <summary>
        /// انبار
        /// </summary>
        public decimal anbar { get; set; }
        public decimal vo_kh { get; set; }
        /// <summary>
        /// mem4(خالی)
        /// </summary>
        public string mem4 { get; set; }
        /// <summary>
        /// کد بارگیری:bargg
        /// </summary>
        public decimal bargg { get; set; }
        public decimal code_ser { get; set; }
        /// <summary>
        ///  سایر
        /// </summary> 
        public decimal other { get; set; }
        /// <summary>
        /// جمع سطر
        /// </summary>
        public decimal ttoll { get; set; }
        /// <summary>
        /// جمع نهایی سطر--کد شعبه فعال
        /// </summary>
        public decimal sh_ttl { get; set; }
        /// <summary>
        /// پایه
        /// </summary>
        public decimal baste { get; set; }
        /// <summary>
        /// modat, takkh and takkhHF are non-nullable decimals, and each reads as 0 when the line
        /// leaves it unset.
        /// </summary>
        public decimal modat { get; set; }
        public decimal takkh { get; set; }
        public decimal takkhHF { get; set; }
        /// <summary>
        /// ریال
        /// </summary>
        public decimal reval { get; set; }
        /// <summary>
        /// شعبه ریالی
        /// </summary>
        public decimal sh_rel { get; set; }
        /// <summary>
        /// بستانکار
        /// </summary>
        public string code_kkk { get; set; }
        /// <summary>
        /// کدرهگیری
        /// </summary>
        public decimal code_other { get; set; }
        /// <summary>
        /// گتر
        /// </summary>
        public double gotr { get; set; }
        /// <summary>
        /// تول
        /// </summary>
        public double tull { get; set; }
        /// <summary>
        /// ارز
        /// </summary>
        public double arzz { get; set; }
        /// <summary>
        /// mass is a double, while NetWeight below is a decimal, so copying a value between them
        /// needs an explicit cast. Casting NaN, infinity or a double beyond decimal's range to
        /// decimal throws OverflowException. The same applies when tedad or price, both doubles,
        /// feed decimal totals such as ttoll.
        /// </summary>
        public double mass { get; set; }
        /// <summary>
        /// بارنامه
        /// </summary>
        public decimal barname { get; set; }
        /// <summary>
        /// بسکول
        /// </summary>
        public decimal baskul { get; set; }
        /// <summary>
        /// کامیون
        /// </summary>
        public string kamun { get; set; }
        /// <summary>
        /// راننده
        /// </summary>
        public string rann { get; set; }
        /// <summary>
        /// مادان
        /// </summary>
        public decimal madan { get; set; }
        /// <summary>
        /// محل_تخلیه_تعدادی-گاتی
        /// </summary>
        public double gatee { get; set; }
        /// <summary>
        /// محل_بارگیری_تعدادی-فیشی اکسلی
        /// </summary>
        public double fi_ker { get; set; }
        /// <summary>
        /// تعدادی-کنانی
        /// </summary>
        public double anaam { get; set; }
        /// <summary>
        /// سلسله-تردد
        /// </summary>
        public decimal cod_rann { get; set; }
        /// <summary>
        ///  کد آمر
        ///  'Code_agent 
        /// </summary>
        public decimal amat { get; set; }
        /// <summary>
        /// کد مدیر فرایند
        /// </summary>
        public decimal kod_for { get; set; }
        /// <summary>
        /// Kept as a decimal like maliat and avarez, so it can be summed with them without any
        /// cast. It reads as 0 when unset.
        /// </summary>
        public decimal dars_bas { get; set; }
        /// <summary>
        /// مالیات  
        /// </summary>
        public decimal maliat { get; set; }
        /// <summary>
        /// Like maliat this is a non-nullable decimal. A line with no amount reads as 0 and cannot
        /// be told apart from one whose amount is truly zero.
        /// </summary>
        public decimal avarez { get; set; }
        /// <summary>
        /// ساعت ثبت فاکتور
        /// </summary>
        public string Time_Log { get; set; }
        /// <summary>
        /// نام کاربر مشغول در لحظه ویرایش فاکتور
        /// </summary>
        public string BusyUser { get; set; }
        /// <summary>
        /// فاکتور روزانه
        /// </summary>
        public decimal factorRooz { get; set; }
        public decimal synehKar { get; set; }
        /// <summary>
        /// ردیف موردی-شماره کوتاژ
        /// </summary>
        public decimal radif { get; set; }
        /// <summary>
        /// سطوح بودجه ای تراز شرکت
        /// </summary>
        public long ID_Level1 { get; set; }
        /// <summary>
        /// Second of the budget levels that start at ID_Level1. As a non-nullable long it reads as
        /// 0 when no level is assigned.
        /// </summary>
        public long ID_Level2 { get; set; }
        /// <summary>
        /// Third budget level, with the same zero default as the two above.
        /// </summary>
        public long ID_Level3 { get; set; }
        /// <summary>
        /// mem6(خالی)
        ///آدرس تصویر محصولات
        /// </summary>
        public string mem6 { get; set; }
        /// <summary>
        /// کد منحصر به فرد روداد
        /// </summary>
        public long Event_ID { get; set; }
        /// <summary>
        ///کد ردیف روداد
        /// </summary> 
        public long Event_Row { get; set; }
        /// <summary>
        /// درصد سود یا کمسیون
        /// </summary> 
        public double Porsant { get; set; }
        /// <summary>
        /// تعداد حواله دهنده-کل آنبار در کالای خالی
        /// </summary>
        public decimal TedadInOut { get; set; }
        /// <summary>
        /// تاریخ خروج
        /// </summary>
        public string Date2 { get; set; }
        /// <summary>
        /// mem7(خالی)
        /// </summary>
        public string mem7 { get; set; }
        /// <summary>
        /// خریدار فعال در ردیف فاکتور 
        /// </summary>
        public decimal parent_kh_for { get; set; }
        /// <summary>
        /// کالا فعال در ردیف فاکتور
        /// </summary>
        public decimal parent_factor { get; set; }
        /// <summary>
        /// شماره فاکتور فعال
        /// </summary>
        public decimal parent_radif { get; set; }
        /// <summary>
        /// آخرین قیمت مشتری
        /// </summary>
        public double LastPriceKh { get; set; }
        /// <summary>
        /// ضریب گتر
        /// </summary>
        public double ZaribGotr { get; set; }
        /// <summary>
        /// قیمت تمام شده
        /// </summary>
        public double Cost { get; set; }
        /// <summary>
        /// الویت نمایش ردیف در صدر فهرست رکوردها
        /// </summary>
        public byte TypeRadif { get; set; }
        /// <summary>
        /// کلید خارجی شناسه منحصر به فرد فاکتور
        /// </summary>
        public Guid RecordID { get; set; }
        /// <summary>
        /// شناسه واحد کالا
        /// </summary>
        public int GoodsUnit_IDChild { get; set; }
        /// <summary>
        /// ارزش ارز فاکتور
        /// </summary>
        public decimal CurrencyValue { get; set; }
        /// <summary>
        /// ارزش ریالی فاکتور
        /// </summary>
        public decimal RialValue { get; set; }
        /// <summary>
        /// مقدار خالص وزنی محصول
        /// </summary>
        public decimal NetWeight { get; set; }
        /// <summary>
        /// Unlike most identifiers here this one is a string, so it starts as null rather than 0
        /// when never set. Code reading it has to allow for both null and empty values.
        /// </summary>
        public string IDHag { get; set; }
    }
}
