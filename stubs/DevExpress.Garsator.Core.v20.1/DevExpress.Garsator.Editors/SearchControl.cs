// Stand-in for the control suite's search box (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class SearchControl : Control {
        public string SearchText { get; set; }
        protected virtual void SearchTextChanged(string oldValue, string newValue) {
        }
    }
}
