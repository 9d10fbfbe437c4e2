using System;
using System.Collections.Generic;
using AssistantTax.Dto;
using TaxCollectData.Library;
using Newtonsoft.Json;
using AutoMapper;

namespace AssistantTax.F_DBContext.F_Invoice
{
    public class InvoiceService
    {
        private IMapper _mapper;

        /// <summary>
        /// ایجاد نمونه از کلاس سرویس، برای ارسال جدول فاکتور ها
        /// </summary>
        public InvoiceService(DBContext context, IMapper mapper)
        {

        }
        #region [= مشاهده فاکتورهای ثبت شده در سمت برنامه پیگیر =]
        /// <summary>
        /// گزارش فاکتورهای ثبت شده
        /// </summary>
        public List<clsViewReportTax> GetListViewReportTax(decimal kh_for, decimal factor)
        {
            {
                return null;
            }
        }
        #endregion

        #region [= گزارش فاکتور های فروش / ارسال به مودیان =]
        /// <summary>
        /// گزارش نهایی فاکتورهای جهت ارسال به مودیان
        /// </summary>
        public List<ViewHeadreSendInvoiceToGovTax> ViewReportTaxToList()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// تبدیل شماره سریال به عدد
        /// </summary>
        private long SerialNumberNewUniqueIDFull(string a, DateTime? d)
        {
            { return 0; }
        }
        /// <summary>
        /// تبدیل شماره سریال به عدد
        /// </summary>
        private long SerialNumberNewIDFull(DateTime? a)
        {
            {
                return 0;
            }
        }
    }
}
