// Stand-in for the rest of the diagram's connector segment adorner (its other partial piece is in no file).
namespace DevExpress.Garsator.Diagram {
    public partial class ConnectorSegmentAdorner {
        DevExpress.Diagram.Core.Native.IInputElement CreateSegmentInputElement() {
            return default;
        }
    }
}
