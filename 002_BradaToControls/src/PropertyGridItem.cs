/*
 * Adds two dependency properties to a headered content control, a name string and a nested content
 * object, so both can take bindings and styles.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>Control for PropertyGrid entries</summary>
    public class PropertyGridItem : HeaderedContentControl
    {
        /// <summary>
        /// Registered with a null default; the CLR wrapper below only forwards to GetValue and
        /// SetValue.
        /// </summary>
        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.Register(
            "PropertyName",
            typeof (string),
            typeof (PropertyGridItem),
            new FrameworkPropertyMetadata(null));

        public string PropertyName
        {
            get { return (string) GetValue(PropertyNameProperty); }
            set { SetValue(PropertyNameProperty, value); }
        }

        /// <summary>
        /// Typed as object, so any value or view model can be stored here; the default is null.
        /// </summary>
        public static readonly DependencyProperty NestedContentProperty = DependencyProperty.Register(
            "NestedContent",
            typeof (object),
            typeof (PropertyGridItem),
            new FrameworkPropertyMetadata(null));

        public object NestedContent
        {
            get { return GetValue(NestedContentProperty); }
            set { SetValue(NestedContentProperty, value); }
        }
    }
}
