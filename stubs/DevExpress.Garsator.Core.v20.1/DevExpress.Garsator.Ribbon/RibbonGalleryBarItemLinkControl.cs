// Stand-in for the control suite's ribbon gallery item link control (absent framework).
namespace DevExpress.Garsator.Ribbon {
    public class RibbonGalleryBarItemLinkControl : DevExpress.Garsator.Bars.BarItemLinkControl {
    }
}
