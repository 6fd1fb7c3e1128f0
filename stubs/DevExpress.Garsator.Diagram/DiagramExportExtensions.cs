// Stand-in for the missing pieces of the diagram's export extensions (the Draw methods of its nested drawers are in no file).
namespace DevExpress.Garsator.Diagram.Native {
    public static partial class DiagramExportExtensions {
        private sealed partial class BackgroundControlDrawer {
            internal void Draw() { }
        }

        private sealed partial class ItemsDrawer {
            internal void Draw() { }
        }
    }
}
