// Stand-in for the phone's own types that the app uses (Microsoft.Phone, its toolkit's list and
// Silverlight's navigation), so that its pages run on the console (see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        // Makes the page of the XAML that the uri names, as its x:Class.
        public bool Navigate(Uri source)
        {
            // Here the page is built and shown before Navigate returns, and a missing XAML raises
            // NavigationFailed at once and gives false; Silverlight's Navigate works
            // asynchronously.
            var xaml = XamlLoader.Read(source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(Application.Current.GetType().Assembly.GetType(xaml.Attribute(XamlLoader.X + "Class").Value));
            if (Content != null)
                backStack.Push((PhoneApplicationPage)Content);
            Show(page);
            return true;
        }

        public void GoBack()
        {
            Show(backStack.Pop());
        }

        void Show(PhoneApplicationPage page)
        {
            Content = page;
            page.NavigationService = new NavigationService(this);
            // Navigated gets empty arguments here, unlike Silverlight's, which carry the uri and
            // the new content.
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.RaiseLoaded();
        }
    }

    public class LongListSelector : Control
    {
        public IEnumerable ItemsSource { get; set; }

        public object SelectedItem { get; set; }

        public DataTemplate GroupHeaderTemplate { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public event SelectionChangedEventHandler SelectionChanged;

        public event EventHandler<GestureEventArgs> Tap;

        // A tapped item gets Tap, then is selected.
        internal void TapItem(object item)
        {
            // SelectionChanged is raised on every tap, even of the item already selected, with no
            // removed items; the toolkit's list raises it only when the selection changes.
            Tap?.Invoke(this, new GestureEventArgs());
            SelectedItem = item;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(new[] { item }));
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        // Never raised here: the app is not sent to the background.
        public event EventHandler<ActivatedEventArgs> Activated { add { } remove { } }

        public event EventHandler<DeactivatedEventArgs> Deactivated { add { } remove { } }

        public event EventHandler<ClosingEventArgs> Closing;

        internal void Launch()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void Close()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    [ContentProperty("Buttons")]
    public class ApplicationBar
    {
        public IList Buttons { get; } = new ArrayList();
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Phone.Net.NetworkInformation
{
    /// <summary>
    /// Only three kinds are given here, so a mobile broadband connection, which the phone's enum
    /// can report, is reported as Ethernet.
    /// </summary>
    public enum NetworkInterfaceType
    {
        None,
        Ethernet,
        Wireless80211
    }

    public static class NetworkInterface
    {
        // The kind of this machine's first interface that is up, loopback aside.
        public static NetworkInterfaceType NetworkInterfaceType
        {
            get
            {
                var up = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                    n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                    && n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback);
                if (up == null)
                    return NetworkInterfaceType.None;
                return up.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211
                    ? NetworkInterfaceType.Wireless80211 : NetworkInterfaceType.Ethernet;
            }
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public class NavigationFailedEventArgs : EventArgs
    {
    }

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}
