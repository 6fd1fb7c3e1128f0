// Stand-in for the diagram's moving item (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class MovingItem {
        public MovingItem(MovingItemCore item) { }
    }
}
