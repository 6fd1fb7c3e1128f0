// Stand-in for the control suite's search box (absent framework).
using System.Windows.Controls;
using System.Collections.ObjectModel;
using DevExpress.Data.Filtering;
namespace DevExpress.Garsator.Editors {
    public class SearchControl : Control {
        /// <summary>
        /// Plain property here, so SearchTextChanged never runs, unlike the library.
        /// </summary>
        public string SearchText { get; set; }
        protected virtual void SearchTextChanged(string oldValue, string newValue) {
        }
        public FilterCondition FilterCondition { get; set; }
        public ISearchPanelColumnProviderBase ColumnProvider { get; set; }
        public ObservableCollection<string> MRU { get; set; }
        protected BaseEdit GetEditorControl() { return default; }
    }
}
