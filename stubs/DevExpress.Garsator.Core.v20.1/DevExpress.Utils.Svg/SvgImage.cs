// Stand-in for the SVG library's image (absent framework).
using System;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
namespace DevExpress.Utils.Svg {
    public class SvgImage {
    }
}
