// Stand-in for the portable layer's drag event arguments (absent framework).
using System;
using System.Windows.Forms;
namespace DevExpress.Portable.Input {
    public class PortableDragEventArgs : EventArgs {
        public DragDropEffects Effect { get; }
        public IPortableDataObject Data { get; }
    }
}
