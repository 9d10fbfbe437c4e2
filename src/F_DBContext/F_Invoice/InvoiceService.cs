/*
 * Reads invoice tax-submission records for reporting. GetListViewReportTax finds the submission
 * record for one customer and invoice pair, then follows parent links to collect the earlier
 * submissions. ViewReportTaxToList builds one summary row per invoice header from
 * InvoiceDtoService.QueryFactorHeader, adding the send state and millisecond timestamps. The two
 * ToUnixTimeMilliseconds overloads turn a date string plus a time of day, or a nullable DateTime,
 * into milliseconds since 1970.
 */
using System;
using System.Collections.Generic;
using AssistantTax.Dto;
using TaxCollectData.Library;
using Newtonsoft.Json;
using AutoMapper;
using AssistantTax.Domain.F_factor;
using Microsoft.EntityFrameworkCore;

namespace AssistantTax.F_DBContext.F_Invoice
{
    public class InvoiceService
    {
        private readonly DBContext _context;
        private IMapper _mapper;

        /// <summary>
        /// ایجاد نمونه از کلاس سرویس، برای ارسال جدول فاکتور ها
        /// </summary>
        public InvoiceService(DBContext context, IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }
        #region [= مشاهده فاکتورهای ثبت شده در سمت برنامه پیگیر =]
        /// <summary>
        /// گزارش فاکتورهای ثبت شده
        /// </summary>
        public List<clsViewReportTax> GetListViewReportTax(decimal kh_for, decimal factor)
        {
            var rows = new List<FactorHeaderGovTax>();
            // The first match starts the chain. If none matches, the loop is skipped and an empty
            // list is mapped.
            var row = _context.FactorHeaderGovTax.AsNoTracking().FirstOrDefault(p => p.kh_for == kh_for && p.factor == factor);
            // سوابق ارسال پیشین فاکتور، از راه رکورد والد
            while (row != null)
            {
                rows.Add(row);
                // The loop ends when no record has the current row's parent ID, so the list runs
                // from the newest submission back to the oldest.
                row = _context.FactorHeaderGovTax.AsNoTracking().FirstOrDefault(p => p.ID == row.ParentFactorHeaderGovTaxID);
            }
            return _mapper.Map<List<clsViewReportTax>>(rows);
        }
        #endregion

        #region [= گزارش فاکتور های فروش / ارسال به مودیان =]
        /// <summary>
        /// گزارش نهایی فاکتورهای جهت ارسال به مودیان
        /// </summary>
        public List<ViewHeadreSendInvoiceToGovTax> ViewReportTaxToList()
        {
            // AsEnumerable moves the rest of the work into memory, so GetSendState and the
            // timestamp helpers run per row rather than being translated into the query.
            return InvoiceDtoService.QueryFactorHeader(_context).AsEnumerable().Select(r =>
            {
                var (strStatus, status, inquiryGov) = InvoiceDtoService.GetSendState(r.FactorHeaderGovTax);
                return new ViewHeadreSendInvoiceToGovTax
                {
                    FactorHeadreDate = r.FactorHeader.date,
                    Date = r.FactorHeader.date,
                    Code_kf = r.Code_kf,
                    OnvanCode_kf = r.OnvanCode_kf,
                    factor = r.FactorHeader.factor,
                    kh_for = r.FactorHeader.kh_for,
                    NameTitle = r.NameTitle,
                    Indatim = ToUnixTimeMilliseconds(r.FactorHeader.date, r.FactorHeader.DataTimeCreate),
                    Indati2m = ToUnixTimeMilliseconds(r.FactorHeader.DataTimeCreate),
                    Taxid = r.FactorHeaderGovTax?.TaxBillID,
                    GovTaxUID = r.FactorHeaderGovTax?.TaxBillUID,
                    FactorHeaderGovTaxID = r.FactorHeaderGovTax?.ID ?? 0,
                    StrStatus = strStatus,
                    Status = status,
                    InquiryGov = inquiryGov,
                };
            }).ToList();
        }
        #endregion

        /// <summary>
        /// تاریخ شمسی date (yyyy/MM/dd) با ساعت time، به میلی‌ثانیه از 1970
        /// </summary>
        internal static long ToUnixTimeMilliseconds(string date, DateTime? time)
        {
            // A null time adds TimeSpan.Zero, so the result is midnight of the given date.
            return ToUnixTimeMilliseconds(InvoiceDtoService.ToDateTime(date) + (time?.TimeOfDay ?? TimeSpan.Zero));
        }
        /// <summary>
        /// زمان dateTime به میلی‌ثانیه از 1970
        /// </summary>
        internal static long ToUnixTimeMilliseconds(DateTime? dateTime)
        {
            // A null value gives 0. DateTimeOffset treats Local and Unspecified values with the
            // machine's local offset, so the result depends on the server time zone.
            return dateTime.HasValue ? new DateTimeOffset(dateTime.Value).ToUnixTimeMilliseconds() : 0;
        }
    }
}
