// Stand-in for the diagram core's connector contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IDiagramConnector : IDiagramItem {
        void InvalidateAppearance();
        BrushInfo ContentBackground { get; set; }
        Size GetTextSize(string text);
        Point ActualBeginPoint { get; set; }
        Point ActualEndPoint { get; set; }
        void UpdateRoute();
    }
}
