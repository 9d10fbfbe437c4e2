/*
 * Row model for the grid that lists one invoice's submission records. Browsable(false) keeps ID
 * out of the columns a DataGridView builds from the properties, and each DisplayName becomes that
 * column's header text.
 */
using System.ComponentModel;

namespace AssistantTax.Dto
{
    /// <summary>
    /// سوابق ارسال یک فاکتور به سامانه مودیان
    /// </summary>
    public class clsViewReportTax
    {
        [Browsable(false)]
        public int ID { get; set; }
        [DisplayName("سریال")]
        public decimal TaxeSerial { get; set; }
        [DisplayName("شماره منحصر به فرد مالیاتی")]
        public string TaxBillID { get; set; }
        [DisplayName("ای دی")]
        public string TaxBillUID { get; set; }
        [DisplayName("شماره پیگیری")]
        public string TaxBillReferenceNumber { get; set; }
        /// <summary>
        /// Nullable, so a record with no send time shows an empty cell.
        /// </summary>
        [DisplayName("زمان ارسال")]
        public DateTime? DataTimeSend { get; set; }
        [DisplayName("تاریخ استعلام")]
        public string TaxBillInquiryDate { get; set; }
        [DisplayName("پاسخ سامانه")]
        public string TaxBillStatus { get; set; }
    }
}
