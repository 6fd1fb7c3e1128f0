// Stand-in for the control suite's gallery (absent framework).
namespace DevExpress.Garsator.Bars {
    public class Gallery : System.Windows.FrameworkContentElement {
        public System.Collections.ObjectModel.ObservableCollection<GalleryItemGroup> Groups { get; set; }
        public event GalleryItemEventHandler ItemClick;
        public System.Collections.IEnumerable GroupsSource { get; set; }
    }
}
