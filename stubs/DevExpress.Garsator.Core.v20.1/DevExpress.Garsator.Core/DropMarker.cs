// Stand-in for the control suite's drop marker (absent framework), built on WPF's Control.
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class DropMarker : Control {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(DropMarker));
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register("Position", typeof(DropPosition), typeof(DropMarker));
    }
}
