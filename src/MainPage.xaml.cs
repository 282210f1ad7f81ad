/*
 * Main query screen: the user names a source and a target currency, by typing a Chinese name or by
 * picking from ListPage, and enters an amount. The app-bar button then sends the two currency
 * codes and the amount to a remote rate page. The chosen currencies live in static App properties
 * shared with ListPage, and App.QIndex records which side is being picked across the navigation.
 * The reply downloads asynchronously, and the completion handler pulls the converted amount from
 * the returned HTML table into txtTarget.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Text.RegularExpressions;
using Microsoft.Phone.Net.NetworkInformation;
using System.Net.NetworkInformation;
using System.Text;

namespace ExchangeRateQuery
{
    public partial class MainPage : PhoneApplicationPage
    {
        private Microsoft.Phone.Net.NetworkInformation.NetworkInterfaceType _NetInfo;
        private bool networkIsAvailable;
        GB2312Encoding encoding = new GB2312Encoding();
        Regex regCurrence = new Regex(@"((\d+)|(\.\d+)|(\d+\.\d+))", RegexOptions.Compiled);

        // Constructor
        public MainPage()
        {
            InitializeComponent();
            // Runs at construction, so a device with no network shows the warning as soon as the
            // page is created.
            CheckNetStatus();
            // Same guard as ListPage: whichever page is built first fills the shared list, once.
            if (App.listHelper.CurrencyList.Count == 0)
            {
                App.listHelper.InitList();
            }
        }

        /// <summary>
        /// 检查网络是否可用
        /// </summary> 
        private bool CheckNetStatus()
        {
            networkIsAvailable = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            _NetInfo = Microsoft.Phone.Net.NetworkInformation.NetworkInterface.NetworkInterfaceType;
            if (networkIsAvailable)
            {
                return true;
            }

            MessageBox.Show("当前网络不可用！", "提示：", MessageBoxButton.OK);
            return false;
        }

        /// <summary>
        /// ImageButton按钮，源币种选择按钮
        /// </summary> 
        private void ImageButton_Click(object sender, RoutedEventArgs e)
        {

            // A value of 1 makes ListPage store the pick as the source, and on return it makes the
            // Loaded handler fill the source box.
            App.QIndex = 1;
            NavigationService.Navigate(new Uri("/ListPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// ImageButton按钮，目标币种选择按钮
        /// </summary> 
        private void ImageButton_Click_1(object sender, RoutedEventArgs e)
        {
            App.QIndex = 2;
            NavigationService.Navigate(new Uri("/ListPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// ApplicationBarIconButton按钮，查询汇率
        /// </summary> 
        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            if (!CheckNetStatus())
            {
                return;
            }

            // Both values come from ListPage or from the name boxes' LostFocus lookups, which set
            // null when the typed name matches no row.
            if ((App.QuerySource == null) || (App.QueryTarget == null))
            {
                MessageBox.Show("请正确的选择源货币和目的货币！", "提示：", MessageBoxButton.OK);
                // When both are missing, the source box gets focus first.
                if (App.QuerySource == null)
                {
                    atxtSource.Focus();
                    return;
                }
                else
                {
                    if (App.QueryTarget == null)
                    {
                        atxtTarget.Focus();
                    }
                }
                return;
            }


            if (!txtSource.Text.Trim().Equals(string.Empty))
            {
                // Accepts at most one dot. For "1.5" the first dot is at 1 and the search from 2
                // returns -1, so it passes. For "1.2.3" the search finds the dot at 3, so it is
                // rejected. With no dot the search starts at 0 and returns -1. Other characters
                // are not checked here.
                if (txtSource.Text.IndexOf('.', txtSource.Text.IndexOf('.') + 1) < 0)
                {
                    progressBar.Focus();
                    // The request carries the currency codes, not the Chinese names, and the
                    // amount text untrimmed.
                    parseExchange(App.QuerySource.Shorted, App.QueryTarget.Shorted, txtSource.Text);
                    return;

                }
                else
                {
                    MessageBox.Show("请输入正确的源货币金额", "提示：", MessageBoxButton.OK);
                    return;
                }
            }
            else
            {
                MessageBox.Show("请输入源货币金额", "提示：", MessageBoxButton.OK);
                return;
            }
        }

        /// <summary>
        /// 查询汇率实际操作方法
        /// </summary> 
        private void parseExchange(string source, string target, string sCurrency)
        {
            try
            {
                progressBar.IsIndeterminate = true;
                // The last result is cleared, so it is not shown as the answer to this query.
                txtTarget.Text = string.Empty;
                // A new client is made for each query. The amount travels as the user-state
                // object, so the completion handler knows which table row to look for.
                WebClient wc = new WebClient();
                // WebClient decodes the downloaded page with this encoding object.
                wc.Encoding = encoding;
                wc.DownloadStringAsync(new Uri("http://qq.ip138.com/hl.asp?from=" + source
                    + "&to=" + target + "&q=" + sCurrency), sCurrency);

                wc.DownloadStringCompleted += new DownloadStringCompletedEventHandler(webClient_DownloadStringCompleted);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Leaves the progress bar in its stopped state when the page loads.
        /// </summary>
        private void Init()
        {
            progressBar.IsIndeterminate = true;
            progressBar.IsIndeterminate = false;
        }

        void webClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            string sCurrency = e.UserState as string;
            // Reading Result throws if the download failed, so the failure is shown instead.
            if (e.Error != null)
            {
                progressBar.IsIndeterminate = false;
                MessageBox.Show("查询失败，请稍后再试！", "提示：", MessageBoxButton.OK);
                return;
            }
            string returnStr = e.Result;

            // The amount is escaped and matched as typed. The result is the third cell of the row
            // whose first cell is the amount, and the middle cell holds the rate.
            Regex reg = new Regex(@"\<td\>" + Regex.Escape(sCurrency) + @"\<.td\>\<td\>(?<rate>[^<>]+)\<.td\>\<td\>(?<result>[^<>]+)\<.td\>\<.tr\>", RegexOptions.Compiled);
            // For amount 100, the row <td>100</td><td>6.1</td><td>610</td></tr> yields 610. With
            // no matching row the box stays empty from the clearing above, and only the bar stops.
            if (reg.IsMatch(returnStr))
            {
                Match parseMatch = reg.Match(returnStr);
                txtTarget.Text = parseMatch.Groups["result"].Value.Trim();
            }
            progressBar.IsIndeterminate = false;
        }

        /// <summary>
        /// 用户输入源货币类型
        /// </summary> 
        private void atxtSource_LostFocus(object sender, RoutedEventArgs e)
        {
            // Matches the trimmed text exactly against the Chinese names. 澳元 appears twice in the
            // table, under # and under A, as separate objects. Both pass the filter, and First
            // takes the # row because it comes earlier.
            var source =
            from r in App.listHelper.CurrencyList
            where r.Chs == atxtSource.Text.Trim()
            select r;
            source = source.Distinct();
            if (source.Count() >= 1)
            {
                App.QuerySource = source.First();
            }
            else
            {
                // An unmatched name clears the choice, including one set earlier from ListPage.
                App.QuerySource = null;
            }
        }

        /// <summary>
        /// 用户输入目标货币类型
        /// </summary> 
        private void atxtTarget_LostFocus(object sender, RoutedEventArgs e)
        {
            var source =
            from r in App.listHelper.CurrencyList
            where r.Chs == atxtTarget.Text.Trim()
            select r;
            source = source.Distinct();
            if (source.Count() >= 1)
            {
                App.QueryTarget = source.First();
            }
            else
            {
                App.QueryTarget = null;
            }
        }

        /// <summary>
        /// 页面加载事件处理
        /// </summary> 
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            Init();

            // On return from ListPage, QIndex says which box to fill with the picked currency's
            // Chinese name. A null pick leaves the box as it was.
            if (App.QIndex == 1)
            {
                if (App.QuerySource != null)
                {
                    atxtSource.Text = App.QuerySource.Chs;
                }
            }
            else
                if (App.QIndex == 2)
                {
                    if (App.QueryTarget != null)
                    {
                        atxtTarget.Text = App.QueryTarget.Chs;
                    }
                }

            // Reset so that later loads, such as returning from About, do not overwrite a box.
            App.QIndex = 0;
        }

        /// <summary>
        /// ApplicationBarIconButton按钮，查看关于作者
        /// </summary> 
        private void ApplicationBarIconButton_Click_1(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }
    }
}
