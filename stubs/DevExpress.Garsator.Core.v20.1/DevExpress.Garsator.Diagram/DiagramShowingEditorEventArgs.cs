// Stand-in for the diagram's showing editor event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramShowingEditorEventArgs : EventArgs, IDiagramShowingEditorEventArgs {
        public object Cancel { get; set; }
        public object Item { get; set; }
    }
}
