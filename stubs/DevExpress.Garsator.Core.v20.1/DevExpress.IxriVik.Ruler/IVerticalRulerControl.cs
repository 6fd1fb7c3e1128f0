// Stand-in for the rich-text engine's vertical ruler control contract (absent framework).
namespace DevExpress.IxriVik.Ruler {
    public interface IVerticalRulerControl : IRulerControl {
        VerticalRulerViewInfo ViewInfo { get; }
        void SetViewInfo(VerticalRulerViewInfo viewInfo);
    }
}
