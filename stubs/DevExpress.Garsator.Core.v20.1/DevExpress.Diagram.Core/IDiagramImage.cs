// Stand-in for the diagram core's image item contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IDiagramImage : IDiagramItem {
        void InvalidateVisual();
        void UpdateImage();
        byte[] GetImageAsByteArray();
        object CreateImage(Stream stream);
        ShapeGeometry PlaceholderGeometry { get; set; }
    }
}
