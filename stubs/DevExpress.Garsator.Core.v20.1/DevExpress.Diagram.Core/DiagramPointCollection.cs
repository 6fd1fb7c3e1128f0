// Stand-in for the diagram core's point collection (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramPointCollection : List<Point> {
        public DiagramPointCollection() { }
        public DiagramPointCollection(IEnumerable<Point> points) { }
    }
}
