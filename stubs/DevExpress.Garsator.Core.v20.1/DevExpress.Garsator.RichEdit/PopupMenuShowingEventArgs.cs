// Stand-in for the rich-text control's popup menu showing event arguments (absent framework).
using System;
namespace DevExpress.Garsator.RichEdit {
    public class PopupMenuShowingEventArgs : EventArgs {
    }
}
