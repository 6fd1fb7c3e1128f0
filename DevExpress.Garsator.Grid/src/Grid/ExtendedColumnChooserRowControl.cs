/*
 * Renders rows of the extended column chooser tree and shows a bottom line under a row when the
 * next visible row starts a root node whose chooser column has a different Fixed value. The line
 * is recomputed when the template is applied and when the row handle changes, since either can
 * change which node the control shows. The row also supplies chooser-specific cells and row-margin
 * controls.
 */
using System.Windows;
using System.Collections.Generic;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Editors.Settings.Extension;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Garsator.Grid.TreeList.Native;
using DevExpress.Data;
using DevExpress.Garsator.Editors.Native;
using DevExpress.Garsator.Editors.Markup;
using System.Windows.Markup;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Core;
using System;
using DevExpress.Garsator.Data;

namespace DevExpress.Garsator.Grid {
	public class ExtendedColumnChooserRowControl : RowControl {
		static ExtendedColumnChooserRowControl() {
			Type ownerType = typeof(ExtendedColumnChooserRowControl);
			DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
		}
		public ExtendedColumnChooserRowControl(RowData rowData) : base(rowData) {
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			UpdateBottomLine();
		}
		protected override void UpdateRowHandle(RowHandle rowHandle) {
			base.UpdateRowHandle(rowHandle);
			UpdateBottomLine();
		}
		protected internal void UpdateBottomLine() {
			// Nothing is updated until a bottom line element exists.
			if(bottomLine == null) return;
			// Both casts require the row to belong to a tree-list view with tree-list row data;
			// any other setup throws here.
			TreeListView view = (TreeListView)rowData.View;
			TreeListNode node = ((DevExpress.Garsator.Grid.TreeList.TreeListRowData)rowData).Node;
			if(node == null) return;
			TreeListNode root = node.RootNode;
			// Despite the variable name, this is the visible index of this row's own node, so the
			// next visible node may be a child or the next root.
			int rootnIndex = view.GetNodeVisibleIndex(node);
			TreeListNode nextNode = view.GetNodeByVisibleIndex(rootnIndex + 1);
			// The line is drawn only when the following row starts a new root; for example, a
			// child row followed by another child row gets none.
			if (nextNode == null || nextNode.RootNode != nextNode) {
				bottomLine.Visibility = Visibility.Collapsed;
				return;
			}
			ExtendedColumnChooserColumn column = root.Content as ExtendedColumnChooserColumn;
			ExtendedColumnChooserColumn nextColumn = nextNode.Content as ExtendedColumnChooserColumn;
			if(column == null || nextColumn == null) {
				bottomLine.Visibility = Visibility.Collapsed;
				return;
			}
			// Compares the Fixed value of this row's root column with that of the next root; equal
			// values hide the line, different values show it.
			bottomLine.Visibility = column.Fixed != nextColumn.Fixed ? Visibility.Visible : Visibility.Collapsed;
		}
		protected override CellsControl CreateCellsControl(Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc) {
			return new ExtendedColumnChooserCellsControl(this, getCellDataFunc, getBandsFunc);
		}
		internal override RowMarginControl CreateRowMarginControl(RowData rowData) {
			return new ExtendedColumnChooserRowMarginControl(rowData);
		}
	}
	public class ExtendedColumnChooserCellsControl : CellsControl {
		public ExtendedColumnChooserCellsControl(RowControl rowControl, Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc)
			: base(rowControl, getCellDataFunc, getBandsFunc) {
		}
	}
	public class ExtendedColumnChooserRowMarginControl : RowMarginControl {
		public ExtendedColumnChooserRowMarginControl(RowData rowData) : base(rowData) {
			Core.DefaultStyleKeyHelper.SetDefaultStyleKey(this, typeof(ExtendedColumnChooserRowMarginControl));
		}
	}
}
