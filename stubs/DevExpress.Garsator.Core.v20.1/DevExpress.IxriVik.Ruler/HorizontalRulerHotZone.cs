// Stand-in for the rich-text engine's horizontal ruler hot zone (absent framework).
namespace DevExpress.IxriVik.Ruler {
    public abstract class HorizontalRulerHotZone : RulerHotZone {
        protected HorizontalRulerHotZone(IHorizontalRulerControl control) : base(control) {
        }
        public IHorizontalRulerControl HorizontalRulerControl { get; set; }
    }
}
