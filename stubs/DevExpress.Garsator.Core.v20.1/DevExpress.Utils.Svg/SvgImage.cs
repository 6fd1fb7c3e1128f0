// Stand-in for the control suite's SVG image (absent framework).
using System;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
namespace DevExpress.Utils.Svg {
    public class SvgImage {
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
