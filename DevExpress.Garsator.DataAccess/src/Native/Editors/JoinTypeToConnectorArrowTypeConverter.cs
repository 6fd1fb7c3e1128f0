/*
 * Picks the arrow drawn on a query-builder diagram connector from the type of join it represents.
 * Because the class is also a markup extension, XAML can use it inline as a converter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Xpo.DB;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class JoinTypeToConnectorArrowTypeConverter : MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Each With step stops on null, so a value that is not a column connector, or has no
            // Join, converts to null. Inner joins get a filled dot and every other join type gets
            // Filled90.
            return value.With(x => x as QueryBuilderColumnsConnectorBase)
                .With(x => x.Join)
                .With(x => x.Type == JoinType.Inner ?  ArrowDescriptions.FilledDot : ArrowDescriptions.Filled90);
        }

        /// <summary>
        /// One-way only: the arrow is never mapped back to a join.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the instance itself, so the markup extension object is the converter.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
