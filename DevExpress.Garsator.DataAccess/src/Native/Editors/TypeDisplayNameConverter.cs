/*
 * A multi-value converter that asks the parameters grid view model for a parameter's display name,
 * and it works one way only. values[0] must be the IParametersGridViewModel and values[1] the
 * IParameterViewModel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.UI;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class TypeDisplayNameConverter : MarkupExtension, IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// Returns null while any binding is unresolved, whether null or UnsetValue, before any
			// cast is attempted.
			if(values.Any(x => x == null || x == DependencyProperty.UnsetValue)) {
				return null;
			}
			var parametersGridViewModel = (IParametersGridViewModel)values[0];
			var parameterViewModel = (IParameterViewModel)values[1];
			return parametersGridViewModel.GetDisplayName(parameterViewModel);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returning itself lets XAML use the converter inline as a markup extension.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
	}
}
