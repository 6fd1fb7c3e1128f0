// Stand-in for the control suite's summary editor helper (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public abstract class GridSummaryHelper {
		protected readonly DataViewBase view;
		/// <summary>
		/// Never assigns view, so the field stays null, unlike the framework's helper.
		/// </summary>
		protected GridSummaryHelper(DataViewBase view) { }
		protected abstract DevExpress.Data.Summary.ISummaryItemOwner SummaryItems { get; }
		protected abstract string GetEditorTitle();
		protected internal virtual bool CanUseSummaryItem(DevExpress.Data.Summary.ISummaryItem item) { return default; }
		public abstract DevExpress.Garsator.Core.FloatingContainer ShowSummaryEditor();
		protected DevExpress.Garsator.Core.FloatingContainer ShowSummaryEditor(SummaryEditorType editorType) { return default; }
		public abstract bool IsSummaryItemExists(DevExpress.Data.Summary.ISummaryItem item);
		protected virtual bool AreItemsEqual(SummaryItemBase item1, SummaryItemBase item2) { return default; }
	}
}
