// Stand-in for the control suite's editor item list (absent framework): the items a ComboBoxEdit shows.
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Editors
{
    public partial class ListItemCollection : System.Collections.ObjectModel.ObservableCollection<object> {
        public void AddRange(IEnumerable itens)
        {
            foreach (object item in itens)
                Add(item);
        }
        public void BeginUpdate() {
        }
        public void EndUpdate() {
        }
    }
}
