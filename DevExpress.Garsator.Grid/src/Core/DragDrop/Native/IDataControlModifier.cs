/*
 * Extends the data-modifier contract with an items selector and a sort-sync flag.
 */
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Core.DragDrop.Native {
	interface IDataControlModifier : IDataModifier {
		DataControlItemsSelector Selector { get; set; }
		bool AllowSortInfoSync { get; set; }
	}
}
