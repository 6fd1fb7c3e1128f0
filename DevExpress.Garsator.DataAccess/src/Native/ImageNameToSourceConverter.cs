/*
 * Turns an image name from a binding into a PNG image source loaded from this assembly's
 * DataSourceWizard resources. The extension copies its Folder setting onto each converter it
 * creates, so XAML can pick the subfolder.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Utils;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.DataAccess.Native {
    public class ImageNameToSourceConverterExtension : MarkupExtension {
        public string Folder { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new ImageNameToSourceConverter { Folder = Folder };
        }
    }

    public class ImageNameToSourceConverter : IValueConverter {
        public string Folder { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if(value == null)
                return null;
            // Example: Folder "Providers" and value "Sql" give
            // "DataSourceWizard/Images/Providers/Sql.png". A null Folder formats as empty, which
            // gives "DataSourceWizard/Images//Sql.png".
            string path = string.Format("DataSourceWizard/Images/{0}/{1}.png", Folder, value);
            return ImageSourceHelper.GetImageSource(AssemblyHelper.GetResourceUri(typeof(ImageNameToSourceConverter).Assembly, path));
        }
        /// <summary>
        /// Explicit implementation that throws, so the converter supports one-way bindings only.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
