/*
 * Provides WPF image sources for resources embedded in this assembly, usable from XAML as a markup
 * extension or from code through the static Load method. The Path is resolved relative to this
 * assembly, not the caller's.
 */
using DevExpress.Utils;
using DevExpress.Garsator.Core.Native;
using System;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Garsator.DataAccess.Native {
    public class DataAccessImageLoaderExtension : MarkupExtension {
        public string Path { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // An empty or unset Path yields null instead of trying to resolve a resource.
            if(!string.IsNullOrEmpty(Path)) {
                return Load(Path);
            }
            return null;
        }
        public static ImageSource Load(string path) {
            return ImageSourceHelper.GetImageSource(AssemblyHelper.GetResourceUri(typeof(DataAccessImageLoaderExtension).Assembly, path));
        }
    }
}
