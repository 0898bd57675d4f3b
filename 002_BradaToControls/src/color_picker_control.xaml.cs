/*
 * Shows a colour swatch for a bound Color4IVM and offers a pipette. Clicking the pipette button
 * snapshots the current channels and captures the mouse, and each mouse move then writes the
 * screen pixel under the cursor into the colour. The next mouse press ends capture: a left press
 * keeps a final sample, and a right press restores the snapshot. The swatch repaints whenever the
 * Color property is replaced or the colour object reports a property change. HasMouseCapture takes
 * and releases capture and hooks or unhooks the mouse handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for ColorPickerControl.xaml
    /// </summary>
    public partial class ColorPickerControl : UserControl
    {
        /// <summary>
        /// Binds two-way by default, so pipette writes and right-press restores reach the bound
        /// source. The callback repaints the swatch on every replacement.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color4IVM), typeof(ColorPickerControl), new FrameworkPropertyMetadata { BindsTwoWayByDefault = true, PropertyChangedCallback = OnSettedColorChanged });
        private Color4IVM LastColor;
        /// <summary>
        /// Channel snapshot taken at pipette start. Media.Color is a struct, so sampling into the
        /// same object later does not alter it.
        /// </summary>
        private System.Windows.Media.Color LastChannels;
        public Color4IVM Color
        {
            get { return (Color4IVM)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public ColorPickerControl()
        {
            InitializeComponent();
            PipetteButton.Click += new RoutedEventHandler(PipetteButton_Click);
        }


        private static Brush GetWPFColorBrush(Color4IVM color)
        {
            if (color == null)
            {
                return null;
            }
            System.Windows.Media.Color c = System.Windows.Media.Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
            return new SolidColorBrush(c);
        }

        private static void OnSettedColorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var sndr = (ColorPickerControl)sender;
            if (sndr.Color != null)
            {
                // Subscribes the swatch to channel changes of the new colour, so edits made
                // through the object itself also repaint it.
                sndr.Color.PropertyChanged += new PropertyChangedEventHandler(sndr.UpdateControl);
            }
            sndr.ColorRect.Fill = GetWPFColorBrush(sndr.Color);
        }

        private void UpdateControl(object sender, PropertyChangedEventArgs e)
        {
            ColorRect.Fill = GetWPFColorBrush(Color);
        }

        private void PipetteButton_Click(object sender, RoutedEventArgs e)
        {
            LastColor = Color;
            if (LastColor != null)
            {
                LastChannels = System.Windows.Media.Color.FromArgb(LastColor.Alpha, LastColor.Red, LastColor.Green, LastColor.Blue);
            }
            // Capturing routes mouse moves and presses to this control even while the pointer is
            // outside it, so the pipette can read anywhere on screen.
            HasMouseCapture = true;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            ColorPickerHelper.SetToColorUnderMouse(Color);
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // A right press cancels the pick: Color is set back to the object held at pipette
            // start, and its channels are restored from the snapshot. If that object was null,
            // Color simply becomes null.
            if (MouseButtonState.Pressed == e.RightButton)
            {
                Color = LastColor;
                if (LastColor != null)
                {
                    LastColor.Alpha = LastChannels.A;
                    LastColor.Red = LastChannels.R;
                    LastColor.Green = LastChannels.G;
                    LastColor.Blue = LastChannels.B;
                }
            }
            else if (MouseButtonState.Pressed == e.LeftButton)
            {
                // A left press keeps the pick, sampling once more at the press position.
                ColorPickerHelper.SetToColorUnderMouse(Color);
            }
            // Any press, including the middle button, ends capture here.
            HasMouseCapture = false;
            Mouse.OverrideCursor = null;
        }

        private void RemoveHandlers(object sender, MouseEventArgs e)
        {
            MouseMove -= OnMouseMove;
            // OnMouseUp is attached to MouseDown, so it is removed from that event.
            MouseDown -= OnMouseUp;
        }

        private bool _HasMouseCapture;
        private bool HasMouseCapture
        {
            get { return _HasMouseCapture; }
            set
            {
                // An existing capture is released before the new value is applied. The release
                // raises LostMouseCapture, so RemoveHandlers unhooks the move and press handlers
                // before that subscription itself is removed.
                if (_HasMouseCapture)
                {
                    ReleaseMouseCapture();
                    Mouse.RemoveLostMouseCaptureHandler(this, RemoveHandlers);
                }

                _HasMouseCapture = value;
                if (_HasMouseCapture)
                {
                    bool success = Mouse.Capture(this);
                    if (!success)
                    {
                        // If Mouse.Capture fails, the flag is reset and no handlers are added, so
                        // the pipette does nothing.
                        _HasMouseCapture = false;
                        return;
                    }
                    Mouse.AddLostMouseCaptureHandler(this, RemoveHandlers);
                    MouseMove += OnMouseMove;
                    MouseDown += OnMouseUp;
                }
            }
        }
    }
}
