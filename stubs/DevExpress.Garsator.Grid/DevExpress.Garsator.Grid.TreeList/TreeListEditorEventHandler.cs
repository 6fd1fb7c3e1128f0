// Stand-in for the control suite's tree list editor event handler (absent framework).
using System;

namespace DevExpress.Garsator.Grid.TreeList {
    public delegate void TreeListEditorEventHandler(object sender, EventArgs e);
}
