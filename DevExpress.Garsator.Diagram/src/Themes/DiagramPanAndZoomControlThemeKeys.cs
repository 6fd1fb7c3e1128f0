/*
 * Names four pan-and-zoom theme keys, values 0 to 3, for brushes and backgrounds.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DiagramPanAndZoomControlThemeKeys {
        ClientFrameBorderBrush,
        PreviewFrameBorderBrush,
        PresenterBackground,
        ZoomTrackBarBackground
    }
}
