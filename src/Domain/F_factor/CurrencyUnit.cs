namespace AssistantTax.Domain.F_factor
{
    /// <summary>
    /// واحد ارز
    /// </summary>
    public class CurrencyUnit
    {
        public int ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// کد عددی ارز نزد سازمان امور مالیاتی
        /// </summary>
        public string NumericCode { get; set; }
    }
}
