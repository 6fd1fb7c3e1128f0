// Stand-in for the diagram's resizing item (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class ResizingItem {
        public ResizingItem(ResizingItemCore item) { }
    }
}
