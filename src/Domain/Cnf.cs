namespace AssistantTax.Domain
{
    /// <summary>
    /// تنظیمات فروشنده
    /// </summary>
    public class Cnf
    {
        public int PrimaryKey { get; set; }
        /// <summary>
        /// شماره اقتصادی فروشنده
        /// </summary>
        public string CodeAgh { get; set; }
    }
}
