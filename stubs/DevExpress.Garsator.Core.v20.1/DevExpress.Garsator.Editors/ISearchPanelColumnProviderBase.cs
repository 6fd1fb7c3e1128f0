// Stand-in for the control suite's search-panel column provider contract (absent framework).
using System.Collections.ObjectModel;
using DevExpress.Data.Filtering;
namespace DevExpress.Garsator.Editors {
    public interface ISearchPanelColumnProviderBase {
        ObservableCollection<string> CustomColumns { get; set; }
        string GetSearchText();
        void UpdateColumns(FilterByColumnsMode mode);
        bool UpdateFilter(string searchText, FilterCondition filterCondition, CriteriaOperator filterCriteria);
    }
}
