/*
 * Shows an element for one query type only. Convert compares the bound QueryType with Expected. It
 * returns Visible on a match and Collapsed otherwise, so non-matching elements take no layout
 * space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
	public class QueryTypeToVisibilityConverter : MarkupExtension, IValueConverter {		
		/// <summary>
		/// Set from XAML. If left unset it holds default(QueryType).
		/// </summary>
		public QueryType Expected { get; set; }
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			var queryType = Guard.ArgumentMatchType<QueryType>(value, "value");			
			return queryType == Expected ? Visibility.Visible : Visibility.Collapsed;
		}	
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
