/*
 * Declares the callback signature for handlers receiving popup menu showing event arguments.
 */
namespace DevExpress.Garsator.RichEdit {
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
