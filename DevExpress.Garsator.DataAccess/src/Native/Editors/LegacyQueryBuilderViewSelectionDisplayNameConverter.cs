/*
 * Builds the text shown for a query-builder selection item from a multi-binding. Slot 0 is the
 * item's name, 1 an IDisplayNameProvider, 2 a flag that enables it, 3 the item's SelectionItemData
 * and 4 the list of all items, used to find the parent. The file also provides a markup extension
 * that supplies localized ascending and descending sort choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Data;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class LegacyQueryBuilderViewSelectionDisplayNameConverter : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Returns nothing until the name and the item data are bound and the data is not null.
            if(values[0] == DependencyProperty.UnsetValue || values[3] == DependencyProperty.UnsetValue || values[3] == null)
                return null;
            var displayName = (string) values[0];
            // A null name yields the localized "all" label instead.
            if(displayName == null)
                return DataAccessLocalizer.GetString(DataAccessStringId.LblAll);
            // Without the provider or the flag bindings, the raw name is shown unchanged.
            if (values[1] == DependencyProperty.UnsetValue || values[2] == DependencyProperty.UnsetValue)
                return displayName;
            var data = (SelectionItemData)values[3];
            var provider = (IDisplayNameProvider)values[1];
            var useNameProvider = (bool)values[2] && provider != null;
            // Parent -1 marks a top-level column. Otherwise the name of the item whose Id is Parent
            // is prepended, giving a path like {table, column}.
            var isColumn = data.Parent == -1;
            // Slot 4 must be an IList of SelectionItemData. If no item has the Parent id, parent
            // is null and only the name is used.
            var parent = isColumn ? null : ((IList<SelectionItemData>)values[4]).FirstOrDefault(x => x.Id == data.Parent);
            var displayNames = isColumn || parent == null ? new[] { displayName } : new[] { parent.Name, displayName};
            // Example: Parent is 5, item 5 is named "Orders" and the name is "Id", so displayNames
            // is {"Orders","Id"}. With the provider disabled, "Id" is returned.
            if(!useNameProvider)
                return displayNames.Last();
            // The provider gets the whole path. If it returns null, the plain name is shown.
            return provider.GetFieldDisplayName(displayNames) ?? displayNames.Last();
        }

        /// <summary>
        /// Wraps the edited value in a one-element array, so only the first binding receives it.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            return new[] { value };
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
    /// <summary>
    /// Supplies a new list of nullable ListSortDirection values paired with localized labels each
    /// time XAML evaluates it.
    /// </summary>
    public class ListSortDirectionEnumItemsSource : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var enumValues = new List<KeyValuePair<ListSortDirection?, string>> {
                new KeyValuePair<ListSortDirection?, string>(ListSortDirection.Ascending,
                    DevExpress.DataAccess.UI.Localization.DataAccessUILocalizer.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.LblSortingAsc)),
                new KeyValuePair<ListSortDirection?, string>(ListSortDirection.Descending,
                    DevExpress.DataAccess.UI.Localization.DataAccessUILocalizer.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.LblSortingDesc))
            };

            return enumValues;
        }
    }
}
