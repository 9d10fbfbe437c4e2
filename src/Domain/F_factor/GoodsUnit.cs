/*
 * Names a goods unit and lists the Anbar entries that use it.
 */
using System.Collections.Generic;

namespace AssistantTax.Domain.F_factor
{
    public class GoodsUnit
    {
        public int ID { get; set; }
        public string UnitName { get; set; }
        public ICollection<Anbar> Anbar { get; set; }
    }
}
