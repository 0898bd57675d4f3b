/*
 * A colour picker control that shows a bound Color4IVM as a swatch brush and hex text, with
 * sliders in a drop-down popup. Binding a new Color moves the change subscription from the old
 * object to the new one. Each change the object reports is re-raised as PropertyChanged on the
 * control, so the control's own wrapper properties refresh. When the popup closes, the slider
 * values are pushed back to their binding sources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

namespace BradaTo.Controls
{
    public partial class ColorControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bindings to Color are one-way unless a binding asks otherwise; every new value goes
        /// through OnColorBindingChanged to rewire notifications.
        /// </summary>
        public static readonly DependencyProperty ColorProperty = 
            DependencyProperty.Register("Color", typeof(Color4IVM), typeof(ColorControl), 
            new FrameworkPropertyMetadata() {
                BindsTwoWayByDefault = false,
                PropertyChangedCallback = OnColorBindingChanged
            });

        public Color4IVM Color {
            get { return (Color4IVM)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        /// <summary>
        /// The channel getters read through to Color and yield 0 while no colour is bound; the
        /// setters write straight into the bound object.
        /// </summary>
        public byte Red
        {
            get {
                if(Color != null)
                    return Color.Red;
                return 0;
            }
            set { Color.Red = value; }
        }

        public byte Green
        {
            get {
                if (Color != null)
                    return Color.Green;
                return 0;
            }
            set { Color.Green = value; }
        }

        public byte Blue
        {
            get {
                if (Color != null)
                    return Color.Blue;
                return 0;
            }
            set { Color.Blue = value; }
        }

        public byte Alpha
        {
            get {
                if (Color != null)
                    return Color.Alpha;
                return 0;
            }
            set { Color.Alpha = value; }
        }

        /// <summary>
        /// Text is in RGBA order, e.g. Red 255, Green 128, Blue 0, Alpha 255 gives "#FF8000FF";
        /// with no colour bound it reads "#null".
        /// </summary>
        public string ColorText
        {
            get {
                var color = Color;
                if(color == null)
                    return "#null";
                return String.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.Red, color.Green, color.Blue, color.Alpha); 
            }
        }

        public Brush Brush {
            get {
                var color = Color;
                if (color == null)
                    return null;
                // FromArgb takes alpha first, so the channels are reordered here compared with the
                // RGBA order used by ColorText.
                var col = System.Windows.Media.Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
                // A new brush is built on each read, so it always reflects the current channel
                // values.
                return new SolidColorBrush(col);
            }
        }

        public ColorControl()
        {
            InitializeComponent();

            // A left click released anywhere on the drop-down grid opens the colour popup.
            dropDownGrid.MouseLeftButtonUp += OpenPopup;
        }

        private void OpenPopup(object sender, MouseButtonEventArgs e)
        {
            popupDropDown.IsOpen = true;
            // Marking the event handled stops it bubbling further after the popup is opened.
            e.Handled = true;
        }

        /// <summary>
        /// Unhooks the handler from the previous colour so the control no longer hears it, hooks
        /// the new one, then refreshes every dependent property.
        /// </summary>
        private static void OnColorBindingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ColorControl cc = (ColorControl)sender;
            var oldColor = e.OldValue as Color4IVM;
            if (oldColor != null)
                oldColor.PropertyChanged -= cc.Color_PropertyChanged;
            if (cc.Color != null)
                cc.Color.PropertyChanged += new PropertyChangedEventHandler(cc.Color_PropertyChanged);
            cc.UpdateControl(new PropertyChangedEventArgs("all"));
        }

        private void UpdateControl(PropertyChangedEventArgs e)
        {
            // "all" and an empty name both mean everything may have changed, so every wrapper
            // property is raised.
            if (e.PropertyName == "all" || e.PropertyName == "")
            {
                RaisePropertyChanged("Red");
                RaisePropertyChanged("Green");
                RaisePropertyChanged("Blue");
                RaisePropertyChanged("Alpha");
                RaisePropertyChanged("Brush");
                RaisePropertyChanged("ColorText");
            }
            else
            {
                // The source's property name is forwarded unchanged, then the derived Brush and
                // ColorText are raised because any channel change alters them.
                RaisePropertyChanged(e.PropertyName);
                RaisePropertyChanged("Brush");
                RaisePropertyChanged("ColorText");
            }
        }

        private void Color_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateControl(e);
        }

        /// <summary>
        /// Limits val to the range min to max, e.g. Clamp(300, 0, 255) returns 255 and Clamp(-4, 0,
        /// 255) returns 0.
        /// </summary>
        public static double Clamp(double val, double min, double max)
        {
            if (val < min)
                return min;
            else if (val > max)
                return max;
            else return val;
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forces each slider's Value binding to write its current value to the source when the
        /// popup closes.
        /// </summary>
        private void popupDropDown_Closed(object sender, EventArgs e)
        {
            var bindingExpressionRed = sliderRed.GetBindingExpression(RangeBase.ValueProperty);
            bindingExpressionRed.UpdateSource();

            var bindingExpressionGreen = sliderGreen.GetBindingExpression(RangeBase.ValueProperty);
            bindingExpressionGreen.UpdateSource();

            var bindingExpressionBlue = sliderBlue.GetBindingExpression(RangeBase.ValueProperty);
            bindingExpressionBlue.UpdateSource();

            var bindingExpressionAlpha = sliderAlpha.GetBindingExpression(RangeBase.ValueProperty);
            bindingExpressionAlpha.UpdateSource();
        }
    }
}
