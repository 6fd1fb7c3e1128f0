// Stand-in for the control suite's gallery item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class GalleryItem : System.Windows.FrameworkContentElement {
        public object Caption { get; set; }
        public bool IsChecked { get; set; }
    }
}
