// Stand-in for the control suite's search box (absent framework).
using System.Collections.ObjectModel;
using System.Windows.Controls;
using DevExpress.Data.Filtering;
namespace DevExpress.Garsator.Editors {
    public class SearchControl : Control {
        public string SearchText { get; set; }
        public FilterCondition FilterCondition { get; set; }
        public ISearchPanelColumnProviderBase ColumnProvider { get; set; }
        public ObservableCollection<string> MRU { get; set; }
        protected BaseEdit GetEditorControl() { return default; }
    }
}
