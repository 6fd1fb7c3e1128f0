/*
 * Builds an SVG image for a data source type. It chooses a file name for each type, joins it with
 * Folder into a resource path in this assembly, and lets SvgImageSourceExtension produce the
 * image. It follows the same self-returning, one-way converter pattern as the display-name
 * converter, and unknown types throw.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.Utils;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
	public class DataSourceTypeToImageSourceConverter : MarkupExtension, IValueConverter {
		/// <summary>
		/// Subfolder under DataSourceWizard/Images. For example, with Folder set to Large, a Json
		/// source resolves to DataSourceWizard/Images/Large/JSON.svg.
		/// </summary>
		public string Folder { get; set; }
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			var dataSourceType = Guard.ArgumentMatchType<DataSourceType>(value, "value");
			// Starts empty so the check below can tell that no branch matched.
			string imageName = string.Empty;
			if(dataSourceType == DataSourceType.Xpo)
				imageName = "Xpo";
			else if(dataSourceType == DataSourceType.Entity)
				imageName = "Entity";
			else if(dataSourceType == DataSourceType.Object)
				imageName = "Object";
			else if(dataSourceType == DataSourceType.Json)
				imageName = "JSON";
			else if(dataSourceType == DataSourceType.Excel)
				imageName = "Excel";
			else if(dataSourceType == DataSourceType.XPObject)
				imageName = "XPObject";
			else if(dataSourceType == DataSourceType.Federation)
				imageName = "Federation";
			if(string.IsNullOrEmpty(imageName))
				throw new InvalidOperationException("Unsupported data source type. Use your own implementation of the IValueConverter");
			var icon = new SvgImageSourceExtension();
			// The URI is resolved against this converter's own assembly, so the SVG files must be
			// embedded there.
			icon.Uri = AssemblyHelper.GetResourceUri(typeof(DataSourceTypeToImageSourceConverter).Assembly, string.Format("DataSourceWizard/Images/{0}/{1}.svg", Folder, imageName));
			// The extension is evaluated here in code with no service provider, and its result is
			// the converted value.
			return icon.ProvideValue(null);
		}
		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
	}
}
