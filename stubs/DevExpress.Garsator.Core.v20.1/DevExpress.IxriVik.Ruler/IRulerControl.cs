// Stand-in for the rich-text engine's ruler control contract (absent framework).
namespace DevExpress.IxriVik.Ruler {
    public interface IRulerControl {
        float ZoomFactor { get; }
    }
}
