// Stand-in for Silverlight's and the phone toolkit's controls that the app's views use, so that its
// pages run on the console (see README).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public event RoutedEventHandler LostFocus;

        // The control that had the focus gets LostFocus.
        public bool Focus()
        {
            var app = Application.Current;
            var had = app.Focused;
            if (had != this)
            {
                app.Focused = this;
                had?.LostFocus?.Invoke(had, new RoutedEventArgs());
            }
            return true;
        }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    // The toolkit's box, shown and typed into as a text box; its suggestions are not shown.
    public class AutoCompleteBox : TextBox
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    [ContentProperty("Children")]
    public class StackPanel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class ProgressBar : Control
    {
        public bool IsIndeterminate { get; set; }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        internal SelectionChangedEventArgs(IList addedItems)
        {
            AddedItems = addedItems;
        }

        public IList AddedItems { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
