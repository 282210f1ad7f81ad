/*
 * Parses the built-in currency table into CurrencyInfo objects held in one shared list. InitList
 * fills the list, and the pages read CurrencyList for grouping and for name lookup.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ExchangeRateQuery
{
    public class ListHelper
    {
        public List<CurrencyInfo> CurrencyList
        {
            get
            {
                return currencyList;
            }
        }

        List<CurrencyInfo> currencyList = new List<CurrencyInfo>();
        /// <summary>
        /// Each row is four fields split by single whitespace, and the last field runs to a
        /// carriage return or the end of the text: "A ALL 阿尔巴尼亚列克 Albanian Lek" yields Category A,
        /// Shorted ALL, Chs 阿尔巴尼亚列克 and Eng Albanian Lek.
        /// </summary>
        Regex reg = new Regex(@"(?<Category>[^\s]+)\s(?<Shorted>[^\s]+)\s(?<chs>[^\s]+)\s(?<eng>[^\r]+)", RegexOptions.Compiled);

        public ListHelper()
        {

        }

        /// <summary>
        /// Appends without clearing, so callers check for an empty list first to avoid doubling
        /// every entry.
        /// </summary>
        public void InitList()
        {
            CurrencyInfo currency;
            MatchCollection matches = reg.Matches(data.HELPSTR);
            foreach (Match match in matches)
            {
                currency = new CurrencyInfo();
                currency.Category = match.Groups["Category"].Value;
                currency.Shorted = match.Groups["Shorted"].Value;
                currency.Chs = match.Groups["chs"].Value;
                currency.Eng = match.Groups["eng"].Value;
                CurrencyList.Add(currency);
            }
        }
    }
}
