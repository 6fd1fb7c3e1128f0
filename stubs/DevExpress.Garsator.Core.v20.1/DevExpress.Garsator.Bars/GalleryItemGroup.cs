// Stand-in for the control suite's gallery item group (absent framework).
namespace DevExpress.Garsator.Bars {
    public class GalleryItemGroup : System.Windows.FrameworkContentElement {
        public System.Collections.ObjectModel.ObservableCollection<GalleryItem> Items { get; set; }
    }
}
