// Stand-in for the diagram's shape item (absent from the part's sources); it must derive from the part's DiagramItem, so it cannot live in the stub assembly.
using System.Windows;
using DevExpress.Diagram.Core;

namespace DevExpress.Garsator.Diagram {
    public class DiagramShape : DiagramItem {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(string), typeof(DiagramShape));
        protected override DiagramItemController CreateItemController() { return default; }
    }
}
