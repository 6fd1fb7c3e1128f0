// Stand-in for the diagram core's background page information (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public class BackgroundPageInfo {
        public Rect Bounds { get; }
        public ThicknessInfo OriginMargin { get; }
        public int? Index { get; }
        public double Scale { get; }
    }
}
