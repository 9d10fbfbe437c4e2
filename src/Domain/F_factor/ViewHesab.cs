namespace AssistantTax.Domain.F_factor
{
    /// <summary>
    /// حساب‌ها (خریداران)
    /// </summary>
    public class ViewHesab
    {
        public decimal code { get; set; }
        public string onvan { get; set; }
        /// <summary>
        /// شماره اقتصادی
        /// </summary>
        public string CodeAgh { get; set; }
        /// <summary>
        /// شناسه ملی / کد ملی
        /// </summary>
        public string CodeMeli { get; set; }
        public string CodePosti { get; set; }
    }
}
