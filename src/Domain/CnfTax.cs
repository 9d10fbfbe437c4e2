/*
 * Entity read by CnfTaxService: ID, clientId, baseUrl and privateKey are copied into CnfTaxDto,
 * while TaxeSerial feeds the maximum serial query.
 */
namespace AssistantTax.Domain
{
    public class CnfTax
    {
        public int ID { get; set; }
        public string clientId { get; set; }
        public string baseUrl { get; set; }
        public string privateKey { get; set; }
        public decimal TaxeSerial { get; set; }
        public byte[]? row_version { get; set; }
        public byte DoNotSendRowsWithoutPriceAndID { get; set; }
    }
}
