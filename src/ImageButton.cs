/*
 * Extends the standard Button with one bindable ImageSource dependency property, so XAML can set
 * or bind an image on the button. The CLR property only reads and writes the registered value,
 * which has no default metadata.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ExchangeRateQuery
{
    public class ImageButton : Button
    {
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public static readonly DependencyProperty ImageSourceProperty =
                                DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageButton), null);
    }
}
