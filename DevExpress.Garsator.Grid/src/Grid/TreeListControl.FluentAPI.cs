/*
 * Defines the band layout and band types for the tree-list control, giving typed access to band
 * and column collections held by the base classes. Each band creates its own child collections and
 * creates new children as tree-list bands and columns, and the layout's print clone recomputes
 * fixed bands and then band positions.
 */
using DevExpress.Utils.Serializing;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Native;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Garsator.Grid {
	public class TreeListControlBandsLayout : BandsLayoutBase {
		public ObservableCollectionCore<TreeListControlBand> Bands {
			get { return (ObservableCollectionCore<TreeListControlBand>)BandsCore; }
		}
		protected override void SetPrintWidth(BaseColumn column, double width) {
			GridPrintingHelper.SetPrintColumnWidth(column, width);
		}
		internal override BandsLayoutBase CloneAndFillEmptyBands() {
			BandsLayoutBase result = base.CloneAndFillEmptyBands();
			PrintLayoutAssigner assigner = new PrintLayoutAssigner();
			// Fixed bands are settled before positions, both with one shared assigner, and both
			// updates act on the clone rather than on this layout.
			result.UpdateFixedBands(assigner);
			result.UpdateBandsPositions(assigner);
			return result;
		}
	}
	/// <summary>
	/// ContentProperty makes XAML children of a band go straight into Columns.
	/// </summary>
	[ContentProperty("Columns")]
	public class TreeListControlBand : BandBase {
		[Description("Provides access to the band's child band collection.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Data")]
		[XtraSerializableProperty(true, true, true), GridStoreAlwaysProperty]
		public ObservableCollectionCore<TreeListControlBand> Bands {
			// The cast depends on CreateBands below supplying the collection; changing that type
			// breaks this getter, and Columns relies on CreateColumns in the same way.
			get { return (ObservableCollectionCore<TreeListControlBand>)BandsCore; }
		}
		internal override IBandsCollection CreateBands() {
			return new BandCollection<TreeListControlBand>(this);
		}
		[Description("Provides access to the band's child column collection.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Data")]
		[XtraSerializableProperty(true, true, true), GridStoreAlwaysProperty]
		public ObservableCollectionCore<TreeListColumn> Columns {
			get { return (ObservableCollectionCore<TreeListColumn>)ColumnsCore; }
		}
		internal override IBandColumnsCollection CreateColumns() {
			return new BandColumnCollection<TreeListColumn>(this);
		}
		protected override ColumnBase CreateColumn() {
			return new TreeListColumn();
		}
		protected override BandBase CreateBand() {
			return new TreeListControlBand();
		}
	}
}
