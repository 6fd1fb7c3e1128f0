// Stand-in for the rich-text engine's horizontal ruler control contract (absent framework).
namespace DevExpress.IxriVik.Ruler {
    public interface IHorizontalRulerControl : IRulerControl {
    }
}
