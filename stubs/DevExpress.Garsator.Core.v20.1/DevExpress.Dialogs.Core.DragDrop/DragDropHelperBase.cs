// Stand-in for the control suite's shell drag-and-drop helper base (absent framework).
using System;
namespace DevExpress.Dialogs.Core.DragDrop {
    public abstract class DragDropHelperBase : IDisposable {
        public void Dispose() {
        }
    }
}
