// Stand-in for the diagram core's container contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IDiagramContainer : IDiagramItem {
        BrushInfo ContentBackground { get; set; }
        ThicknessInfo HeaderPadding { get; set; }
        bool ActualIsContainerCollapseButtonVisible { get; set; }
        ThicknessInfo? CollapseContainerButtonPadding { get; set; }
        void UpdateContainerCollapseButtonBounds();
    }
}
