/*
 * Carries the CnfTax fields that GetListCnfTaxDto returns through AutoMapper.
 */
namespace AssistantTax.F_DBContext.F_CnfTax
{
    public class CnfTaxDto
    {
        public int ID { get; set; }
        public string clientId { get; set; }
        public string baseUrl { get; set; }
        public string privateKey { get; set; }

    }
}
