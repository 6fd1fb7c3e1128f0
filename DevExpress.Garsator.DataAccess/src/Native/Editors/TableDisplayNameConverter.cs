/*
 * Shows a table's caption in a multi-binding, with values[0] the table name, values[1] a
 * display-name provider and values[2] a flag that enables captions. A missing name gives null. The
 * raw name is shown when the flag is off or no provider is set. Otherwise the provider's caption
 * for a single-element path is used, falling back to the name.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Markup;
using DevExpress.Data;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class TableDisplayNameConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            if(values[0] == null || values[0] == DependencyProperty.UnsetValue) {
                return null;
            }
            string tableName = (string)values[0];
            IDisplayNameProvider provider = (IDisplayNameProvider)values[1];
            bool hasValueInfo = (bool)values[2];

            bool valueInfoCanBeDisplayed = hasValueInfo && provider != null;
            if(!valueInfoCanBeDisplayed) {
                return tableName;
            }

            // For example, if the provider returns null for { "Orders" }, "Orders" is shown.
            return provider.GetFieldDisplayName(new[] { tableName }) ?? tableName;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
