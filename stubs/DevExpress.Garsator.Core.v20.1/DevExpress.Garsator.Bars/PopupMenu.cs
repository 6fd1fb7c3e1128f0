// Stand-in for the control suite's popup menu (absent framework).
namespace DevExpress.Garsator.Bars {
    public class PopupMenu {
        protected virtual void OnHasVisibleItemsChanged(bool newValue) {
        }
        protected virtual bool HasVisibleItems() {
            return default;
        }
    }
}
