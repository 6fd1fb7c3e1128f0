// Stand-in for the control suite's gallery item event data (absent framework).
namespace DevExpress.Garsator.Bars {
    public class GalleryItemEventArgs : System.Windows.RoutedEventArgs {
        public GalleryItem Item { get; set; }
    }
}
