// Stand-in for the diagram core's image controller (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramImageController : DiagramItemController {
        public DiagramImageController(IDiagramImage image) : base(image) { }
        public string Content { get; }
        public Rect GetImageBounds() { return default; }
        /// <summary>
        /// GetImageStream returns null for any image here, while DevExpress produces a stream
        /// holding the image data.
        /// </summary>
        public MemoryStream GetImageStream(object image) { return default; }
        public Matrix GetImageTransform() { return default; }
        public void OnImageChanged(object oldValue) { }
        public void OnStretchChanged(StretchMode oldValue) { }
        public void OnAllowPlaceholderChanged() { }
    }
}
