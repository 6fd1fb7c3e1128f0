// Stand-in for the diagram's closed editor event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class DiagramClosedEditorEventArgs : EventArgs {
        public string NewValue { get; set; }
    }
}
