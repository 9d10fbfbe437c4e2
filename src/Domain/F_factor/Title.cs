/*
 * A named record keyed by a long recIndex, holding decimal Code and Code_ser values plus text and
 * byte fields.
 */
namespace AssistantTax.Domain.F_factor
{
	public class Title
	{
		public long recIndex { get; set; }
		public string Name { get; set; }
		public decimal Code { get; set; }
		public decimal Code_ser { get; set; }
		public string Ssett { get; set; }
		public string N_factor { get; set; }
		public byte TypeGotr { get; set; }
		public byte Metermokaab { get; set; }
	}
}
