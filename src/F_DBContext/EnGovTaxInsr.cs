/*
 * Defines an integer-backed choice whose zero member is the default, each member carrying Persian
 * display text in a Description attribute.
 */
using System.ComponentModel;

namespace AssistantTax.F_DBContext
{
    public enum EnGovTaxInsr : int
    {
        [Description("هیچکدام")]
        هیچکدام = 0,
        [Description("ارسال صورتحساب موضوع ماده 9")]
        ارسال_صورتحساب_موضوع_ماده_٩ = 1,
    }
}
