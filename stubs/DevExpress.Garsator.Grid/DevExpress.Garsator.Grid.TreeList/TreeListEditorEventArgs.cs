// Stand-in for the control suite's tree list editor event data (absent framework).
using System;
namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListEditorEventArgs : EventArgs {
    }
}
