// Stand-in for the exchange-rate site that MainPage asks (qq.ip138.com), which can't be reached from
// here; see README. It listens on 127.0.0.1:8138, or on what --urls gives, and answers
// GET /hl.asp?from=CODE&to=CODE&q=AMOUNT, also when asked through it as a proxy, with a GB2312 page.
// Where both codes are in its table and q is a number, the page holds the row
// <td>q</td><td>RATE</td><td>q times RATE</td></tr>, with q echoed as it came.
using System.Globalization;
using System.Text;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var gb2312 = Encoding.GetEncoding("gb2312");
// Yuan for one unit of each currency.
var yuan = new Dictionary<string, decimal>
{
    ["CNY"] = 1m, ["USD"] = 7.1m, ["EUR"] = 7.7m, ["HKD"] = 0.91m, ["JPY"] = 0.048m, ["GBP"] = 9m,
};

var builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders();
var app = builder.Build();
app.MapGet("/hl.asp", (string? from, string? to, string? q) =>
{
    var page = new StringBuilder("<html><head><title>汇率换算</title></head><body><h1>汇率换算结果</h1><table>"
        + "<tr><td>金额</td><td>汇率</td><td>兑换结果</td></tr>");
    if (yuan.TryGetValue(from ?? "", out var one) && yuan.TryGetValue(to ?? "", out var other)
        && decimal.TryParse(q, NumberStyles.Float, CultureInfo.InvariantCulture, out var amount))
    {
        var rate = one / other;
        page.Append(string.Format(CultureInfo.InvariantCulture, "<tr><td>{0}</td><td>{1:0.0000}</td><td>{2:0.0000}</td></tr>", q, rate, amount * rate));
    }
    page.Append("</table></body></html>");
    return Results.Bytes(gb2312.GetBytes(page.ToString()), "text/html; charset=gb2312");
});
app.Run(app.Configuration["urls"] ?? "http://127.0.0.1:8138");
