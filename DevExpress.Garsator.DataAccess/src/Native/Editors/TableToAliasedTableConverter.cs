/*
 * Turns the available tables into TableDataItem entries that carry a display name. Slot 0 is the
 * tables, 1 an IDisplayNameProvider and 2 a flag that enables it. The provider renames an entry
 * only when it is present and the flag is true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class TableToAliasedTableConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Returns nothing until the table list is bound and not null.
            if(values[0] == null || values[0] == DependencyProperty.UnsetValue)
                return null;
            var data = (System.Collections.Generic.IEnumerable<AvailableItemData>)values[0];
            var displayNameProvider = (IDisplayNameProvider) values[1];
            var useDisplayNameProvider = (bool) values[2] && displayNameProvider != null;
            // Select is lazy, so names are resolved only when the result is enumerated, and each
            // enumeration creates new items.
            return data.Select(x => {
                var itemData = x;
                // Each table name is passed as a one-part path. Example: if the provider returns
                // null for "Orders", the item shows "Orders".
                var displayName = !useDisplayNameProvider ? x.Name : ( displayNameProvider.GetFieldDisplayName(new[]{x.Name}) ?? x.Name );
                return new TableDataItem(itemData, displayName);
            });
        }
        /// <summary>
        /// One-way only.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

    }
}
