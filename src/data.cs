/*
 * Supplies the built-in currency table as one static string that ListHelper parses into the shared
 * currency list. Each row holds a category, a three-letter code, a Chinese name and an English
 * name, separated by single spaces and ended by \r\n; the last row has no ending. The category
 * becomes the group key on ListPage, the code goes into the rate request, and the Chinese name is
 * what the main page matches typed text against.
 */
namespace ExchangeRateQuery
{
    /// <summary>
    /// ListHelper reads data.HELPSTR as a static field, so the type needs no instance.
    /// </summary>
    public class data
    {
        /// <summary>
        /// Empty, because the type holds no instance state.
        /// </summary>
        public data()
        {

        }

        /// <summary>
        /// Editing rules follow from ListHelper's pattern: category, code and Chinese name must
        /// contain no whitespace, while the English name may contain spaces but no carriage return.
        /// The nine # rows repeat currencies that also appear under a letter, such as AUD under A,
        /// and name lookup takes the earlier row, so reordering rows changes which object is
        /// chosen. Row order also sets the order inside each ListPage group. A new row needs \r\n
        /// after the previous one, or the two rows merge into one English name.
        /// </summary>
        public static string HELPSTR =
"# CNY 人民币 Chinese Yuan Renminbi\r\n" +
"# HKD 港元 Hong Kong Dollar\r\n" +
"# TWD 台币 Taiwan Dollar\r\n" +
"# EUR 欧元 Euro\r\n" +
"# USD 美元 US Dollar\r\n" +
"# GBP 英镑 British Pound\r\n" +
"# AUD 澳元 Australian Dollar\r\n" +
"# KRW 韩元 South-Korean Won\r\n" +
"# JPY 日元 Japanese Yen\r\n" +
"A ALL 阿尔巴尼亚列克 Albanian Lek\r\n" +
"A DZD 阿尔及利亚第纳尔 Algerian Dinar\r\n" +
"A ARS 阿根廷比索 Argentine Peso\r\n" +
"A AWG 阿鲁巴岛弗罗林 Aruba Florin\r\n" +
"A AUD 澳元 Australian Dollar\r\n" +
"A EGP 埃及镑 Egyptian Pound\r\n" +
"A ETB 埃塞俄比亚比尔 Ethiopian Birr\r\n" +
"A MOP 澳门元 Macau Pataca\r\n" +
"A OMR 阿曼里亚尔 Omani Rial\r\n" +
"A AED 阿联酋迪拉姆 UAE Dirham\r\n" +
"B BSD 巴哈马元 Bahamian Dollar\r\n" +
"B BHD 巴林第纳尔 Bahraini Dinar\r\n" +
"B BBD 巴巴多斯元 Barbados Dollar\r\n" +
"B BYR 白俄罗斯卢布 Belarus Ruble\r\n" +
"B BZD 伯利兹元 Belize Dollar\r\n" +
"B BMD 百慕大元 Bermuda Dollar\r\n" +
"B BTN 不丹卢比 Bhutan Ngultrum\r\n" +
"B BOB 玻利维亚诺 Bolivian Boliviano\r\n" +
"B BWP 博茨瓦纳普拉 Botswana Pula\r\n" +
"B BRL 巴西里亚伊 Brazilian Real\r\n" +
"B BGN 保加利亚列瓦 Bulgarian Lev\r\n" +
"B BIF 布隆迪法郎 Burundi Franc\r\n" +
"B ISK 冰岛克朗 Iceland Krona\r\n" +
"B PKR 巴基斯坦卢比 Pakistani Rupee\r\n" +
"B PAB 巴拿马巴尔博亚 Panama Balboa\r\n" +
"B PGK 巴布亚新几内亚基那 Papua New Guinea Kina\r\n" +
"B PYG 巴拉圭瓜拉尼 Paraguayan Guarani\r\n" +
"B PLN 波兰兹罗提 Polish Zloty\r\n" +
"C KPW 朝鲜圆 North Korean Won\r\n" +
"D XOF 多哥非洲共同体法郎 CFA Franc BCEAO\r\n" +
"D DKK 丹麦克朗 Danish Krone\r\n" +
"D DOP 多米尼加比索 Dominican Peso\r\n" +
"E RUB 俄罗斯卢布 Russian Rouble\r\n" +
"F CVE 佛得角埃斯库多 Cape Verde Escudo\r\n" +
"F FKP 福克兰群岛镑 Falkland Islands Pound\r\n" +
"F FJD 斐济元 Fiji Dollar\r\n" +
"F PHP 菲律宾比索 Philippine Peso\r\n" +
"G XAF 刚果中非共同体法郎 CFA Franc BEAC\r\n" +
"G COP 哥伦比亚比索 Colombian Peso\r\n" +
"G CRC 哥斯达黎加科朗 Costa Rica Colon\r\n" +
"G CUP 古巴比索 Cuban Peso\r\n" +
"G XCD 格林纳达东加勒比元 East Caribbean Dollar\r\n" +
"G GMD 冈比亚达拉西 Gambian Dalasi\r\n" +
"G GYD 圭亚那元 Guyana Dollar\r\n" +
"H HTG 海地古德 Haiti Gourde\r\n" +
"H HNL 洪都拉斯伦皮拉 Honduras Lempira\r\n" +
"H KZT 哈萨克斯坦腾格 Kazakhstan Tenge\r\n" +
"J KHR 柬埔寨利尔斯 Cambodia Riel\r\n" +
"J CAD 加拿大元 Canadian Dollar\r\n" +
"J CZK 捷克克朗 Czech Koruna\r\n" +
"J DJF 吉布提法郎 Dijibouti Franc\r\n" +
"J GNF 几内亚法郎 Guinea Franc\r\n" +
"J ZWD 津巴布韦元 Zimbabwe Dollar\r\n" +
"K KMF 科摩罗法郎 Comoros Franc\r\n" +
"K HRK 克罗地亚库纳 Croatian Kuna\r\n" +
"K KES 肯尼亚先令 Kenyan Shilling\r\n" +
"K KWD 科威特第纳尔 Kuwaiti Dinar\r\n" +
"K QAR 卡塔尔利尔 Qatar Rial\r\n" +
"L LAK 老挝基普 Lao Kip\r\n" +
"L LVL 拉脱维亚拉图 Latvian Lats\r\n" +
"L LBP 黎巴嫩镑 Lebanese Pound\r\n" +
"L LSL 莱索托洛提 Lesotho Loti\r\n" +
"L LRD 利比里亚元 Liberian Dollar\r\n" +
"L LYD 利比亚第纳尔 Libyan Dinar\r\n" +
"L LTL 立陶宛里塔斯 Lithuanian Litas\r\n" +
"L ANG 列斯荷兰盾 Neth Antilles Guilder\r\n" +
"L RON 罗马尼亚新列伊 Romanian New Leu\r\n" +
"L RWF 卢旺达法郎 Rwanda Franc\r\n" +
"M BDT 孟加拉塔卡 Bangladesh Taka\r\n" +
"M MKD 马其顿第纳尔 Macedonian Denar\r\n" +
"M MWK 马拉维克瓦查 Malawi Kwacha\r\n" +
"M MYR 马来西亚林吉特 Malaysian Ringgit\r\n" +
"M MVR 马尔代夫卢非亚 Maldives Rufiyaa\r\n" +
"M MRO 毛里塔尼亚乌吉亚 Mauritania Ougulya\r\n" +
"M MUR 毛里求斯卢比 Mauritius Rupee\r\n" +
"M MXN 墨西哥比索 Mexican Peso\r\n" +
"M MDL 摩尔多瓦列伊 Moldovan Leu\r\n" +
"M MNT 蒙古图格里克 Mongolian Tugrik\r\n" +
"M MAD 摩洛哥道拉姆 Moroccan Dirham\r\n" +
"M MMK 缅甸元 Myanmar Kyat\r\n" +
"M PEN 秘鲁索尔 Peruvian Nuevo Sol\r\n" +
"N NAD 纳米比亚元 Namibian Dollar\r\n" +
"N NPR 尼泊尔卢比 Nepalese Rupee\r\n" +
"N NIO 尼加拉瓜科多巴 Nicaragua Cordoba\r\n" +
"N NGN 尼日利亚奈拉 Nigerian Naira\r\n" +
"N NOK 挪威克朗 Norwegian Kroner\r\n" +
"N ZAR 南非兰特 South African Rand\r\n" +
"R SEK 瑞典克朗 Swedish Krona\r\n" +
"R CHF 瑞士法郎 Swiss Franc\r\n" +
"S SVC 萨尔瓦多科朗 El Salvador Colon\r\n" +
"S WST 萨摩亚塔拉 Samoa Tala\r\n" +
"S STD 圣多美多布拉 Sao Tome Dobra\r\n" +
"S SAR 沙特阿拉伯里亚尔 Saudi Arabian Riyal\r\n" +
"S SCR 塞舌尔法郎 Seychelles Rupee\r\n" +
"S SLL 塞拉利昂利昂 Sierra Leone Leone\r\n" +
"S SBD 所罗门群岛元 Solomon Islands Dollar\r\n" +
"S SOS 索马里先令 Somali Shilling\r\n" +
"S LKR 斯里兰卡卢比 Sri Lanka Rupee\r\n" +
"S SHP 圣赫勒拿群岛磅 St Helena Pound\r\n" +
"S SZL 斯威士兰里兰吉尼 Swaziland Lilageni\r\n" +
"T TRY 土耳其新里拉 New Turkish Lira\r\n" +
"T XPF 太平洋法郎 Pacific Franc\r\n" +
"T TZS 坦桑尼亚先令 Tanzanian Shilling\r\n" +
"T THB 泰国铢 Thai Baht\r\n" +
"T TOP 汤加潘加 Tonga Pa'anga\r\n" +
"T TTD 特立尼达和多巴哥元 Trinidad&Tobago Dollar\r\n" +
"T TND 突尼斯第纳尔 Tunisian Dinar\r\n" +
"W BND 文莱元 Brunei Dollar\r\n" +
"W GTQ 危地马拉格查尔 Guatemala Quetzal\r\n" +
"W UAH 乌克兰赫夫米 Ukraine Hryvnia\r\n" +
"W UYU 乌拉圭新比索 Uruguayan New Peso\r\n" +
"W VUV 瓦努阿图瓦图 Vanuatu Vatu\r\n" +
"Y VND 越南盾 Vietnam Dong\r\n" +
"X HUF 匈牙利福林 Hungarian Forint\r\n" +
"X NZD 新西兰元 New Zealand Dollar\r\n" +
"X SGD 新加坡元 Singapore Dollar\r\n" +
"X SYP 叙利亚镑 Syrian Pound\r\n" +
"Y INR 印度卢比 Indian Rupee\r\n" +
"Y IDR 印度尼西亚卢比(盾) Indonesian Rupiah\r\n" +
"Y IRR 伊朗里亚尔 Iran Rial\r\n" +
"Y IQD 伊拉克第纳尔 Iraqi Dinar\r\n" +
"Y ILS 以色列镑 Israeli Shekel\r\n" +
"Y JMD 牙买加元 Jamaican Dollar\r\n" +
"Y JOD 约旦第纳尔 Jordanian Dinar\r\n" +
"Y YER 也门里亚尔 Yemen Riyal\r\n" +
"Z CLP 智利比索 Chilean Peso\r\n" +
"Z GIP 直布罗陀镑 Gibraltar Pound\r\n" +
"Z ZMK 赞比亚克瓦查 Zambian Kwacha";
    }
}
