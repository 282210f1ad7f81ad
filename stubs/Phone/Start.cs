// Stand-in for the phone's part in starting the app: it makes App, opens /MainPage.xaml in its root
// frame and runs the console screen (see README).
using System;
using ExchangeRateQuery;

namespace Microsoft.Phone.Controls
{
    public static class Start
    {
        public static void Main()
        {
            var app = new App();
            Screen.Run(app.RootFrame, () => app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative)));
        }
    }
}
