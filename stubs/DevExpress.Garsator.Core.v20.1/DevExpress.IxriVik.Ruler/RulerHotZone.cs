// Stand-in for the rich-text engine's ruler hot zone (absent framework).
using System.Drawing;
using DevExpress.Portable.Input;
using DevExpress.IxriVik.Internal.PrintLayout;
namespace DevExpress.IxriVik.Ruler {
    public abstract class RulerHotZone {
        protected RulerHotZone(IRulerControl control) {
        }
        public IRulerControl RulerControl { get; set; }
        public RulerViewInfoBase RulerViewInfo { get; set; }
        public IRichEditControl RichEditControl { get; set; }
        public float ZoomFactor { get; set; }
        public Rectangle Bounds { get; set; }
        public virtual IPortableCursor Cursor { get { return default; } }
        protected internal abstract int Weight { get; }
        protected virtual Rectangle CalculateBounds(Rectangle bounds) {
            return default;
        }
        public abstract void OnMove(RulerPosition rulerPosition);
        public abstract void Commit(RulerPosition rulerPosition);
        public abstract void OnMouseDoubleClick();
        public abstract RulerHotZone CreateEmptyClone();
        protected internal abstract void SetNewValue(int newValue);
        protected internal virtual void AddFakeHotZone() {
        }
        protected internal virtual int GetVisualFeedbackValue(RulerPosition rulerPosition, PageViewInfo pageViewInfo) {
            return default;
        }
    }
}
