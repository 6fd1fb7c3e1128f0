// Stand-in for the control suite's filter editor operator kind (absent framework).
namespace DevExpress.Garsator.Core.FilteringUI {
	public enum FilterEditorCriteriaOperatorType {
	}
}
