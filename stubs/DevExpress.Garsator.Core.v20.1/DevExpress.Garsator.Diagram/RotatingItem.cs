// Stand-in for the diagram's rotating item (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class RotatingItem {
        public RotatingItem(RotatingItemCore item) { }
    }
}
