// Stand-in for the control suite's grid localizable string ids (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum GridControlStringId {
		FilterPanelCaption,
		MenuGroupSummaryEditorFormCaption
	}
}
