/*
 * Holds the tax-bill submission data for one FactorHeader: bill type, subject and pattern codes,
 * the identifiers and status text recorded for the bill, the send time and state, and an optional
 * link to a parent record of the same type.
 */
using System;
using AssistantTax.F_DBContext;

namespace AssistantTax.Domain.F_factor
{
    public class FactorHeaderGovTax
    {
        public int ID { get; set; }
        /// <summary>
        /// Null means no parent; when set, it is the key behind the ParentFactorHeaderGovTax
        /// navigation.
        /// </summary>
        public int? ParentFactorHeaderGovTaxID { get; set; }
        public virtual FactorHeaderGovTax ParentFactorHeaderGovTax { get; set; }
        public decimal? kh_for { get; set; }
        public decimal? factor { get; set; }
        /// <summary>
        /// وضعیت ارسال: 1 ارسال شده و در انتظار استعلام، 2 پذیرفته شده (SUCCESS)، 3 رد شده (FAILED)
        /// </summary>
        public byte TaxBillSendState { get; set; }
        public byte TaxBillType { get; set; }
        public byte TaxBillSubject { get; set; }
        public byte TaxBillPattern { get; set; }
        public string TaxBillID { get; set; }
        public string TaxBillReferenceNumber { get; set; }
        public string TaxBillUID { get; set; }
        public string TaxBillPacketType { get; set; }
        public string TaxBillStatus { get; set; }
        /// <summary>
        /// The inquiry date is plain text, not DateTime, so nothing here parses or checks its
        /// format.
        /// </summary>
        public string TaxBillInquiryDate { get; set; }
        public DateTime? DataTimeSend { get; set; }
        public byte SendDescription { get; set; }
        public decimal TaxeSerial { get; set; }
        public string TaxBillParentID { get; set; }
        public string CustomDateTime { get; set; }
        public EnGovTaxInsr Insr { get; set; }
        public virtual FactorHeader FactorHeader { get; set; }

    }
}
