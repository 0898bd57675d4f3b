/*
 * A toggle button control whose icon image follows its checked state. IconChecked and
 * IconUnchecked hold resource paths inside this assembly, CreateImage turns a path into a relative
 * component URI, and the checked and unchecked handlers swap the image. Setting either path
 * property also shows that icon at once, whatever the current state. The constructor points
 * DataContext at the control itself and sets a default icon and grey colours.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for ToggleButton.xaml
    /// </summary>
    public partial class ToggleButton : UserControl
    {
        public static readonly DependencyProperty IconCheckedProperty =
            DependencyProperty.Register("IconChecked", typeof(string), typeof(ToggleButton), new FrameworkPropertyMetadata(OnIconCheckedChanged));
        public static readonly DependencyProperty IconUncheckedProperty =
            DependencyProperty.Register("IconUnchecked", typeof(string), typeof(ToggleButton), new FrameworkPropertyMetadata(OnIconUncheckedChanged));

        public string IconChecked
        {
            get { return (string)GetValue(IconCheckedProperty); }
            // Skipping equal values means the change callback's write-back does not set the
            // property a second time.
            set { if (value != IconChecked) SetValue(IconCheckedProperty, value); }
        }

        public string IconUnchecked
        {
            get { return (string)GetValue(IconUncheckedProperty); }
            set { if (value != IconUnchecked) SetValue(IconUncheckedProperty, value); }
        }

        public ToggleButton()
        {
            InitializeComponent();
            // Bindings in the control's own markup then resolve against its own properties, such
            // as IconChecked.
            this.DataContext = this;
            Icon.Source = CreateImage("Images/kfm/VCC_BUTTONIDX_A.png");
            Background = new SolidColorBrush(Color.FromArgb(0xFF, 0xE4, 0xE4, 0xE4));
            BorderBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0xE4, 0xE4, 0xE4));
            IsEnabled = true;
        }

        private BitmapImage CreateImage(string iconName)
        {
            Type thisType = typeof(ToggleButton);
            var thisAssembly = Assembly.GetAssembly(thisType);
            var thisAssemblyName = thisAssembly.FullName;
            // Builds a relative URI of the form "/" + assembly full name +
            // ";component/Images/x.png", which WPF resolves as a resource compiled into this
            // assembly.
            return new BitmapImage(new System.Uri(@"/" + thisAssemblyName + ";component/" + iconName, UriKind.Relative));
        }

        private static void OnIconCheckedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var sndr = (ToggleButton)sender;
            // The value written back equals what is already stored, so the setter's equality check
            // stops any further set.
            sndr.IconChecked = (string)e.NewValue;
            // Shows the checked icon immediately, even if the button is currently unchecked.
            sndr.Icon.Source = sndr.CreateImage(sndr.IconChecked);
        }

        private static void OnIconUncheckedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var sndr = (ToggleButton)sender;
            sndr.IconUnchecked = (string)e.NewValue;
            sndr.Icon.Source = sndr.CreateImage(sndr.IconUnchecked);
        }

        private void Button_Checked(object sender, RoutedEventArgs e)
        {
            // With no path set, the current image stays.
            if (IconChecked != null)
            {
                Icon.Source = CreateImage(IconChecked);
            }
        }

        private void Button_Unchecked(object sender, RoutedEventArgs e)
        {
            if (IconUnchecked != null)
            {
                Icon.Source = CreateImage(IconUnchecked);
            }
        }
    }
}
