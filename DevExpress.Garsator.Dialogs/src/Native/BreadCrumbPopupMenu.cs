/*
 * Popup menu that never reports being empty: HasVisibleItems returns true and visibility-change
 * notifications are ignored.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbPopupMenu : PopupMenu {
        protected override void OnHasVisibleItemsChanged(bool newValue) {
        }
        protected override bool HasVisibleItems() {
            return true;
        }
    }
}
