// Stand-in for the diagram core's number collection (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramDoubleCollection : List<double> {
        public DiagramDoubleCollection(IEnumerable<double> collection) : base(collection) { }
    }
}
