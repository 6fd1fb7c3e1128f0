// Stand-in for the control suite's SVG image source markup extension (absent framework).
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core {
    public class SvgImageSourceExtension : MarkupExtension {
        /// <summary>
        /// Returns null here; the library's extension returns the image.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) { return default; }
        protected virtual Uri CreateSvgUri(IServiceProvider provider) { return default; }
        public System.Windows.Size Size { get; set; }
        public Uri Uri { get; set; }
    }
}
