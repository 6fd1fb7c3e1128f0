// Stand-in for the diagram core's item collection (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramItemCollection : System.Collections.ObjectModel.Collection<IDiagramItem> {
        public DiagramItemCollection(IDiagramItem owner) { }
    }
}
