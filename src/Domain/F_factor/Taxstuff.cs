/*
 * A tax item keyed by a decimal ID, with a text date and a byte VAT value.
 */
namespace AssistantTax.Domain.F_factor
{
	public class Taxstuff
	{
		public decimal ID { get; set; }
		public string DescriptionOfID { get; set; }
		public string Date { get; set; }
		public string Type { get; set; }
		public byte Vat { get; set; }
	}
}
