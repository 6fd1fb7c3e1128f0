/*
 * Multi-value converter that decides whether a command can run, from the light query builder flag
 * and a display name provider.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Data;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class UseQueryBuilderLightToCanExecuteCommandConverter : MarkupExtension, IMultiValueConverter {
        /// <summary>
        /// Gives false only when the flag is true and a provider is present: (true, provider) is
        /// false, while (true, null) and (false, anything) are true. A null or unset flag yields
        /// null.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            if(values[0] == null || ReferenceEquals(values[0], DependencyProperty.UnsetValue))
                return null;

            var displayNameProvider = (IDisplayNameProvider) values[1];
            bool qb = (bool) values[0] && displayNameProvider != null;
            return !qb;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }

}
