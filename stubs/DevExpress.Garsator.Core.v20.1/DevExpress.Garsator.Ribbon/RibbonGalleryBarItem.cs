// Stand-in for the control suite's ribbon gallery item (absent framework).
namespace DevExpress.Garsator.Ribbon {
    public class RibbonGalleryBarItem : DevExpress.Garsator.Bars.BarItem {
        public DevExpress.Garsator.Bars.Gallery Gallery { get; set; }
        public DevExpress.Garsator.Bars.Gallery DropDownGallery { get; set; }
        protected virtual void OnGalleryChanged(DevExpress.Garsator.Bars.Gallery oldValue) {
        }
        protected virtual void OnDropDownGalleryChanged(DevExpress.Garsator.Bars.Gallery oldValue) {
        }
    }
}
