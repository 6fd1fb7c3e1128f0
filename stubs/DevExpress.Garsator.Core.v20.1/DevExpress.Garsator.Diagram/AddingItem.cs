// Stand-in for the diagram's adding item (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class AddingItem {
        public AddingItem(AddingItemCore item) { }
    }
}
