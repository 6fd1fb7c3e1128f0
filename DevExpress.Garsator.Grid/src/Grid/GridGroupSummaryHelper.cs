/*
 * Adapts the base summary helper to group-row summaries: it reads items from the GridControl's
 * GroupSummary collection, captions the editor with a localized string, and opens the group-row
 * editor type. It also narrows which items count as usable and treats two items as equal only when
 * their group-column-footer setting matches too.
 */
namespace DevExpress.Garsator.Grid {
	using DevExpress.Data.Summary;
	using DevExpress.Garsator.Grid.Native;
	using DevExpress.Garsator.Core;
	using DevExpress.Data;
	public class GridGroupSummaryHelper : GridSummaryHelper {
		public GridGroupSummaryHelper(DataViewBase view) : base(view) { }
		protected override ISummaryItemOwner SummaryItems { get { return ((GridControl)view.DataControl).GroupSummary; } }
		protected override string GetEditorTitle() {
			return view.GetLocalizedString(GridControlStringId.MenuGroupSummaryEditorFormCaption);
		}
		protected internal override bool CanUseSummaryItem(ISummaryItem item) {
			// Items bound to a group column footer are rejected here; the cast expects every item
			// to implement IGroupFooterSummaryItem.
			if(!string.IsNullOrEmpty(((IGroupFooterSummaryItem)item).ShowInGroupColumnFooter))
				return false;
			// In the Default display mode a Count summary is usable only with an empty field name;
			// any other mode or summary type goes on to the base check.
			if(view is IGroupSummaryDisplayMode && item.SummaryType == SummaryItemType.Count) {
				IGroupSummaryDisplayMode displayModeView = view as IGroupSummaryDisplayMode;
				if(displayModeView.GroupSummaryDisplayMode == GroupSummaryDisplayMode.Default)
					return item.FieldName == "";
			}
			return base.CanUseSummaryItem(item);
		}
		public override FloatingContainer ShowSummaryEditor() {
			return ShowSummaryEditor(SummaryEditorType.GroupRow);
		}
		public override bool IsSummaryItemExists(ISummaryItem item) {
			return view.DataProviderBase.IsSummaryItemExists(SummaryItemCollectionType.GroupRow, (SummaryItemBase)item);
		}
		protected override bool AreItemsEqual(SummaryItemBase item1, SummaryItemBase item2) {
			return base.AreItemsEqual(item1, item2) && ((IGroupFooterSummaryItem)item1).ShowInGroupColumnFooter == ((IGroupFooterSummaryItem)item2).ShowInGroupColumnFooter;
		}
	}
}
