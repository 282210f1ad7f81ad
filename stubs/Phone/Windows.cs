// Stand-in for Silverlight's System.Windows types that the app uses, so that its pages run on the
// console (see README): property values, focus, the application, templates and the message box.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            values.TryGetValue(dp, out var value);
            return value;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            values[dp] = value;
        }
    }

    public class DependencyProperty
    {
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            // Name, types and metadata are ignored, so an unset property reads as null, where
            // Silverlight gives the metadata's default, and no change callback runs.
            return new DependencyProperty();
        }
    }

    public class PropertyMetadata
    {
    }

    public class UIElement : DependencyObject
    {
    }

    public class FrameworkElement : UIElement
    {
        // The x:Name elements of the XAML that this element was loaded from.
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            Names.TryGetValue(name, out var element);
            return element;
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class Application
    {
        // The one control that has the focus.
        internal Control Focused;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new ArrayList();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var uri = resourceLocator.OriginalString;
            XamlLoader.Build(XamlLoader.Read(uri.Substring(uri.IndexOf("component/") + 10)), component, component, null);
        }

        // True when a handler has marked the exception handled.
        internal bool Handle(Exception exception)
        {
            // Handlers are not given the exception here; Silverlight's arguments carry it in
            // ExceptionObject.
            var e = new ApplicationUnhandledExceptionEventArgs();
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class DataTemplate
    {
        internal XElement Content;

        // The template's elements, with each {Binding Path} read from data.
        internal object Load(object data)
        {
            return XamlLoader.Build(Content, null, null, data);
        }
    }

    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxResult
    {
        OK
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            // Returns at once after printing, where Silverlight's message box blocks until the
            // user closes it.
            Console.WriteLine(caption + " " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Media
{
    public class ImageSource
    {
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
