// Stand-in for the control suite's ribbon gallery item link (absent framework).
namespace DevExpress.Garsator.Ribbon {
    public class RibbonGalleryBarItemLink : DevExpress.Garsator.Bars.BarItemLink {
    }
}
