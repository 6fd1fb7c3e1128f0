/*
 * Makes mouse-wheel scrolling pixel-based: each notch asks the panel how many items
 * VWheelScrollLines pixels span and adds that to the vertical offset.
 */
namespace DevExpress.Garsator.Scheduling.Panels {
    public class ScrollPanelPresenterEx : ScrollPanelPresenter {

        IItemsPerPixelScrollPanel PxScrollPanel => ScrollPanel as IItemsPerPixelScrollPanel;

        public override void OnMouseWheelUp() {
            // Panels that cannot convert pixels to items ignore the wheel here.
            if(PxScrollPanel != null) {
                double offset = PxScrollPanel.GetItemsOffsetFromPxOffset(-VWheelScrollLines);
                SetVOffset(VOffset + offset, true);
                InvalidateScrollInfo();
            }
        }

        public override void OnMouseWheelDown() {
            if(PxScrollPanel != null) {
                double offset = PxScrollPanel.GetItemsOffsetFromPxOffset(VWheelScrollLines);
                SetVOffset(VOffset + offset, true);
                InvalidateScrollInfo();
            }
        }
    }
}
