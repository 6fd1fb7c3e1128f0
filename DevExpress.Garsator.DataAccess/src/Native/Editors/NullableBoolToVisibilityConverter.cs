/*
 * Converts a nullable bool to Visibility. The element is visible only when the bound value equals
 * VisibleState and collapsed otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class NullableBoolToVisibilityConverter : MarkupExtension,IValueConverter {
        /// <summary>
        /// Left null, the element shows only when the bound value is null.
        /// </summary>
        public bool? VisibleState { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Example: VisibleState false and value true gives Collapsed. A value that is neither
            // null nor bool fails the cast.
            return (bool?)value == VisibleState ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
