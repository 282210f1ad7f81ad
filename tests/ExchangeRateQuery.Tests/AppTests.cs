/*
 * Drives the whole app through its console screen and checks what it prints and which currencies
 * it keeps. Run resets the app's static choices, feeds the given lines as console input and
 * captures the output. Start.Main returns once the input runs out or back closes the app. LastPage
 * cuts the output down to the page printed last. The query test starts the Ip138 site in this
 * process and sends the app's web requests to it through the default proxy, using FreePort and
 * Listening to pick a port and wait for it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Phone.Controls;
using Xunit;

// The app keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExchangeRateQuery.Tests
{
    public class AppTests
    {
        // Starts the app as the phone does, types the lines and returns what the screen printed.
        static string Run(params string[] lines)
        {
            // Clears the choices left by an earlier run, so a null checked afterwards can only
            // come from this run's input.
            App.QuerySource = App.QueryTarget = null;
            var screen = new StringWriter();
            // When these lines run out, ReadLine gives null, the screen loop ends and closes the
            // app, and Start.Main returns.
            Console.SetIn(new StringReader(string.Join("\n", lines)));
            Console.SetOut(screen);
            Start.Main();
            return screen.ToString();
        }

        /// <summary>
        /// Each page print begins with "== ", so this is the page shown after the last input.
        /// </summary>
        static string LastPage(string screen)
        {
            return screen.Substring(screen.LastIndexOf("== "));
        }

        [Fact]
        public void StartShowsMainPage()
        {
            // With no input, only the first page is printed; the final "" comes from the newline
            // after its last line.
            Assert.Equal(new[] { "== MainPage ==", "atxtSource: ", "[选择源货币]", "atxtTarget: ", "[选择目标货币]",
                "txtSource: ", "txtTarget: ", "progressBar: stopped", "[查询]", "[关于]", "" }, Run().Split('\n'));
        }

        [Fact]
        public void PickingFromTheListSetsSourceAndTarget()
        {
            var page = LastPage(Run("tap 选择源货币", "tap 美元", "tap 选择目标货币", "tap 欧元"));
            Assert.Contains("atxtSource: 美元\n", page);
            Assert.Contains("atxtTarget: 欧元\n", page);
            Assert.Equal("USD", App.QuerySource.Shorted);
            Assert.Equal("EUR", App.QueryTarget.Shorted);
        }

        [Fact]
        public void TypedNameIsTakenWhenTheBoxLosesFocus()
        {
            // Typing into txtSource focuses it, so atxtTarget loses focus; without this third line
            // the target's typed name would not be taken.
            Run("type atxtSource 日元", "type atxtTarget 港元", "type txtSource 1");
            Assert.Equal("JPY", App.QuerySource.Shorted);
            Assert.Equal("HKD", App.QueryTarget.Shorted);
            Run("type atxtSource 日元", "type atxtTarget 港元", "type atxtSource 火星币", "type atxtTarget 月球币", "type txtSource 1");
            Assert.Null(App.QuerySource);
            Assert.Null(App.QueryTarget);
        }

        [Fact]
        public void AboutOpensAndBackReturns()
        {
            var screen = Run("tap 关于", "back");
            Assert.Contains("== About ==\n汇率查询\n", screen);
            Assert.StartsWith("== MainPage ==", LastPage(screen));
        }

        [Fact]
        public void BackOnMainPageClosesTheApp()
        {
            // Back closes the app and ends the input loop, so the following tap is never read.
            Assert.DoesNotContain("About", Run("back", "tap 关于"));
        }

        [Fact]
        public void EachRowOfTheTableBecomesOneCurrency()
        {
            var helper = new ListHelper();
            helper.InitList();
            // The list holds one currency per row, in row order, with its fields matching the
            // row's space-separated fields.
            Assert.Equal(data.HELPSTR.Split("\r\n"), helper.CurrencyList.Select(c => c.Category + " " + c.Shorted + " " + c.Chs + " " + c.Eng));
        }

        [Fact]
        public void ListGroupsComeHashFirstWithItemsInTableOrder()
        {
            var rows = data.HELPSTR.Split("\r\n").Select(r => r.Split(' ', 3)).ToList();
            // r[2] is the rest of a row after the category and code, which matches the item line
            // the screen prints, indented by two spaces.
            var expected = "# A B C D E F G H J K L M N R S T W X Y Z".Split(' ')
                .SelectMany(title => rows.Where(r => r[0] == title).Select(r => "  " + r[2]).Prepend(title));
            Assert.Equal(expected.Prepend("== ListPage ==").Append(""), LastPage(Run("tap 选择源货币")).Split('\n'));
        }

        [Fact]
        public void QueryShowsTheSiteResult()
        {
            var port = FreePort();
            var site = Assembly.Load("Ip138").EntryPoint;
            // Runs the Ip138 site's entry point on a free loopback port, given through its --urls
            // argument.
            Task.Run(() => site.Invoke(null, new object[] { new[] { "--urls", "http://127.0.0.1:" + port } }));
            // Waits up to about ten seconds, 100 tries of 100 ms, for the site to accept
            // connections.
            for (var tries = 0; tries < 100 && !Listening(port); tries++)
                Thread.Sleep(100);
            // WebRequest, and WebClient built on it, use this proxy by default, so the app's
            // request to the rate site reaches the local site.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            var page = LastPage(Run("tap 选择源货币", "tap 美元", "tap 选择目标货币", "tap 人民币", "type txtSource 100", "tap 查询"));
            // 100 USD to CNY: the rate is 7.1 / 1 = 7.1 and 100 × 7.1 prints as 710.0000 in the
            // 0.0000 format.
            Assert.Contains("txtTarget: 710.0000\n", page);
            Assert.Contains("progressBar: stopped\n", page);
            // An amount that is no pattern, and a site that can't be reached, don't close the app.
            page = LastPage(Run("tap 选择源货币", "tap 美元", "tap 选择目标货币", "tap 人民币", "type txtSource 1(", "tap 查询", "tap 关于"));
            Assert.StartsWith("== About ==", page);
            // A port that was free a moment ago has no listener, so the request fails.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort());
            var screen = Run("tap 选择源货币", "tap 美元", "tap 选择目标货币", "tap 人民币", "type txtSource 100", "tap 查询", "tap 关于");
            // The message box prints its caption, a space, then its text.
            Assert.Contains("提示： 查询失败，请稍后再试！\n", screen);
            Assert.StartsWith("== About ==", LastPage(screen));
        }

        [Fact]
        public void QueryChecksItsInput()
        {
            // The first query has no currencies, the second no amount, the third an amount that
            // doesn't parse.
            var screen = Run("tap 查询", "tap 选择源货币", "tap 美元", "tap 选择目标货币", "tap 人民币",
                "tap 查询", "type txtSource 1.2.3", "tap 查询");
            Assert.Contains("提示： 请正确的选择源货币和目的货币！\n", screen);
            Assert.Contains("提示： 请输入源货币金额\n", screen);
            Assert.Contains("提示： 请输入正确的源货币金额\n", screen);
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port; stopping releases it for the test to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            try
            {
                // Connecting succeeds only once something listens on the port.
                new TcpClient("127.0.0.1", port).Dispose();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
