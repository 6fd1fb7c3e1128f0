// Stand-in for the control suite's shell items view controller (absent framework).
using System.Collections.Generic;
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.View {
    public class ViewController {
        public IEnumerable<IShellObject> SelectedItems { get; }
        public IFilterInfo Filter { get; }
    }
}
