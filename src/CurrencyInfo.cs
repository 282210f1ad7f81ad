namespace ExchangeRateQuery
{
    /// <summary>
    /// One row of the currency table.
    /// </summary>
    public class CurrencyInfo
    {
        /// <summary>
        /// 货币种类
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 货币缩写 CNY 人民币 Chinese Yuan Renminbi
        /// </summary>
        public string Shorted { get; set; }

        /// <summary>
        /// 货币中文 人民币
        /// </summary>
        public string Chs { get; set; }

        /// <summary>
        /// 货币英语 Chinese Yuan Renminbi
        /// </summary>
        public string Eng { get; set; }
    }
}
