/*
 * Declares the callback signature for handlers receiving hover menu showing event arguments.
 */
namespace DevExpress.Garsator.RichEdit {
    public delegate void HoverMenuShowingEventHandler(object sender, HoverMenuShowingEventArgs e);
}
