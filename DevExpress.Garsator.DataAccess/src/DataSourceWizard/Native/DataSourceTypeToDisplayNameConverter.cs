/*
 * Maps a data source type to its localized display name, with one localizer string id for each of
 * seven supported types. The converter returns itself as a markup extension for direct use in
 * XAML. Convert is virtual, so a subclass can handle more types. Any other value throws, and
 * converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
	public class DataSourceTypeToDisplayNameConverter : MarkupExtension, IValueConverter {
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// The Guard call checks that the value is a DataSourceType before any comparison.
			var dataSourceType = Guard.ArgumentMatchType<DataSourceType>(value, "value");
			if(dataSourceType == DataSourceType.Xpo)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeXpoName);
			if(dataSourceType == DataSourceType.Entity)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeEntityName);
			if(dataSourceType == DataSourceType.Object)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeObjectName);
			if(dataSourceType == DataSourceType.Excel)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeExcelName);
			if(dataSourceType == DataSourceType.Json)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeJsonName);
			if(dataSourceType == DataSourceType.XPObject)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeXPObjectName);
			if(dataSourceType == DataSourceType.Federation)
				return DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceTypeFederationName);
			// Reached for any enum value not matched above. A subclass override of Convert can
			// handle it before falling back to this method.
			throw new InvalidOperationException("Unsupported data source type. Use your own implementation of the IValueConverter");
		}
		/// <summary>
		/// Implemented explicitly, so it can only be called through the IValueConverter interface,
		/// and it always throws.
		/// </summary>
		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
	}
}
