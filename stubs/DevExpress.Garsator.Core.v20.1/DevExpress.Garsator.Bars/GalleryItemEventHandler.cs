// Stand-in for the control suite's gallery item event handler (absent framework).
namespace DevExpress.Garsator.Bars {
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);
}
