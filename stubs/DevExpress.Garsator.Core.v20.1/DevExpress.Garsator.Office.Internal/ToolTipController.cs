// Stand-in for the control suite's tool tip controller (absent framework).
namespace DevExpress.Garsator.Office.Internal {
    public abstract class ToolTipController<TOwner> {
        protected ToolTipController(TOwner owner) {
        }
        protected abstract DevExpress.Garsator.Core.SuperTipControl CreateSuperTipControl(ToolTipControlInfo info);
        protected string GetActualText(string text) { return default; }
    }
}
