// Stand-in for the diagram's editable properties cache key event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs : EventArgs, IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs {
    }
}
