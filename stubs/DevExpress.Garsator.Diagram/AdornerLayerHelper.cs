// Stand-in for the diagram's adorner layer helper (absent from the part's sources); it hands out the part's PageBackgroundControl, so it cannot live in the stub assembly.
namespace DevExpress.Garsator.Diagram {
    static class AdornerLayerHelper {
        public static PageBackgroundControl GetPageBackgroundControl(DiagramControl diagram) { return default; }
    }
}
