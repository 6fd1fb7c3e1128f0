// Stand-in for the control suite's list box editor (absent framework).
using System.Collections;
namespace DevExpress.Garsator.Editors {
    public class ListBoxEdit : BaseEdit {
        public IEnumerable ItemsSource { get; set; }
        public bool AllowItemHighlighting { get; set; }
    }
}
