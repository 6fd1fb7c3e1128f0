// Stand-in for the diagram core's image item extensions (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public static class DiagramImageExtensions {
        public static DiagramImageController Controller(this IDiagramImage image) { return default; }
        public static void FitToImage(IDiagramImage image) { }
    }
}
