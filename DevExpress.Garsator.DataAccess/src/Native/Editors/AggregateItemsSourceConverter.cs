/*
 * Feeds WPF bindings in the query-builder editors. The converter decides which aggregation choices
 * a column offers, and the markup extensions let XAML create converters inline. Only a table-less
 * all-columns item is limited to None and Count, and every other column gets the full
 * AggregationType list. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.Garsator.Editors.Filtering;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class AggregateItemsSourceConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // The bound value is unboxed as a ColumnDataItem struct, so null or any other type
            // throws here.
            var columnDataItem = ((ColumnDataItem)value);
            // For example, an all-columns item with Table "Orders" still gets every aggregation,
            // because the condition is true once a table is set.
            if(columnDataItem.ColumnKind != ColumnDataItem.Kind.AllColumns || columnDataItem.Table != null) {
                return Enum.GetValues(typeof(AggregationType));
            }

            return new[] { AggregationType.None, AggregationType.Count };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }

    public class AggregateItemsSourceConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new AggregateItemsSourceConverter();
        }
    }

    public class AdditionalOperandsCountToVisibilityConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new AdditionalOperandsCountToVisibilityConverter();
        }
    }

    public class FirstToCollapsedConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new FirstToCollapsedConverter();
        }
    }
}
