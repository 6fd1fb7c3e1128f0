using System;
using System.Globalization;
using DevExpress.DataAccess;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Utils;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    /// <summary>
    /// Implements a WPF converter, usable directly as a markup extension, that turns a
    /// JsonConnectionType into the localized page-title text for that source kind. WithColon
    /// selects the text variant whose string id ends in Colon. Converting back is not supported.
    /// </summary>
    public class JSonSourceTypeToDisplayNameConverter : MarkupExtension, IValueConverter {
        public bool WithColon { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Guard throws when the bound value is not a JsonConnectionType.
            JsonConnectionType sourceType = Guard.ArgumentMatchType<JsonConnectionType>(value, nameof(value));
            switch(sourceType) {
                case JsonConnectionType.Web:
                    return WithColon ? DataAccessUIStringId.PageTitleWebURIDescriptionColon.GetString() : DataAccessUIStringId.PageTitleWebURIDescription.GetString();
                case JsonConnectionType.File:
                    return WithColon ? DataAccessUIStringId.PageTitleFileDescriptionColon.GetString() : DataAccessUIStringId.PageTitleFileDescription.GetString();
                case JsonConnectionType.CustomString:
                    return WithColon ? DataAccessUIStringId.PageTitleCustomStringDescriptionColon.GetString() : DataAccessUIStringId.PageTitleCustomStringDescription.GetString();
            }
            // Values outside the three handled cases yield null rather than text.
            return null;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns this instance, so the WithColon value set in XAML applies to the converter the
        /// binding uses.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
