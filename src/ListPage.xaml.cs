/*
 * Lets the user pick a currency from the table, grouped by category, and hands the choice back to
 * the main page. The main page sets App.QIndex to 1 or 2 before navigating here. On selection this
 * page stores the item in App.QuerySource or App.QueryTarget to match and goes back, where the
 * main page reads it.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Text.RegularExpressions;
using System.Windows.Navigation;

namespace ExchangeRateQuery
{
    public partial class ListPage : PhoneApplicationPage
    {
        // Constructor
        public ListPage()
        {
            InitializeComponent();
            // The list is static and shared, so it is filled only if no page has filled it yet.
            if (App.listHelper.CurrencyList.Count == 0)
            {
                App.listHelper.InitList();
            }
        }

        /// <summary>
        /// 数据按照Category分组
        /// </summary> 
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Groups are sorted by category key in the default, culture-sensitive string order.
            // Items inside a group keep the order of the table.
            var GroupingItems =
            from r in App.listHelper.CurrencyList
            group r by r.Category into s
            orderby s.Key
            select new Group<CurrencyInfo>(s.Key, s);
            longListSelector1.ItemsSource = GroupingItems;
        }

        /// <summary>
        /// 选择变化后，返回
        /// </summary> 
        private void longListSelector1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores notifications that only remove a selection, so only an actual pick stores a
            // value and returns.
            if (e.AddedItems.Count > 0)
            {
                if (App.QIndex == 1)
                {
                    App.QuerySource = (CurrencyInfo)longListSelector1.SelectedItem;
                }
                else
                    if (App.QIndex == 2)
                    {
                        App.QueryTarget = (CurrencyInfo)longListSelector1.SelectedItem;
                    }
                // With any other QIndex the pick is not stored, but the page still returns.
                NavigationService.GoBack();
            }
        }

        private void longListSelector1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {

        }
    }
}
