// Stand-in for the diagram's print preview control (absent framework).
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class PrintPreviewControl : Control {
        public static void SetDiagramScaleSetting(DependencyObject element, ScaleSettings value) { }
    }
}
