/*
 * Converts a TypeSpecifics value into a 16-by-16 SVG icon, loaded from this assembly's
 * Images/DataPicker folder and named after the enum value. It serves as a XAML value converter and
 * returns its own instance as a markup extension.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Data.Browsing.Design;
using DevExpress.Garsator.Core;
namespace DevExpress.Garsator.DataAccess.Native {
    public class TypeSpecificsToImageSourceConverter : MarkupExtension, IValueConverter {
        static readonly Dictionary<TypeSpecifics, ImageSource> cache = new Dictionary<TypeSpecifics, ImageSource>();
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Anything that is not a TypeSpecifics, including null, yields no image.
            TypeSpecifics? type = value as TypeSpecifics?;
            if(!type.HasValue) return null;
            return GetImageSource(type.Value);
        }
        ImageSource GetImageSource(TypeSpecifics typeSpecifics) {
            string absoluteImagePath = GetAbsoluteImagePath($"Images/DataPicker/{typeSpecifics.ToString()}.svg");
            // The new image is stored in the shared static dictionary under its value, overwriting
            // any earlier entry, and then returned.
            return cache[typeSpecifics] =
                new SvgImageSourceExtension { Uri = new Uri(absoluteImagePath), Size = new Size(16, 16) }.ProvideValue(null) as ImageSource;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
        static string GetAbsoluteImagePath(string relativePath) {
            // The assembly name comes from the executing assembly, so the SVG files must be
            // resources of the assembly that contains this converter.
            return string.Format("pack://application:,,,/{0};component/{1}", Assembly.GetExecutingAssembly().GetName().Name, relativePath);
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
