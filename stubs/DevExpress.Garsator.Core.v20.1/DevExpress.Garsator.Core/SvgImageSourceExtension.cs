// Stand-in for the control suite's SVG image source markup extension (absent framework).
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core {
    public abstract class SvgImageSourceExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) { return default; }
        protected virtual Uri CreateSvgUri(IServiceProvider provider) { return default; }
        public static object Size { get; set; }
        public static object Uri { get; set; }
    }
}
