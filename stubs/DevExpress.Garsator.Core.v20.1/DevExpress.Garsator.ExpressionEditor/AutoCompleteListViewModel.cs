// Stand-in for the control suite's auto-complete list view model of the expression editor (absent framework).
namespace DevExpress.Garsator.ExpressionEditor {
    public class AutoCompleteListViewModel {
        public string GetText() { return default; }
    }
}
