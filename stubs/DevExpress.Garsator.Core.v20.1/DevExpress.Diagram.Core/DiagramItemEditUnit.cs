// Stand-in for the diagram core's item edit unit (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramItemEditUnit {
        public static DiagramItemEditUnit CreateEditUnit(PropertyDescriptor property, object value) { return default; }
    }
}
