// Stand-in for the rich-text control's hover menu showing event arguments (absent framework).
using System;
namespace DevExpress.Garsator.RichEdit {
    public class HoverMenuShowingEventArgs : EventArgs {
    }
}
