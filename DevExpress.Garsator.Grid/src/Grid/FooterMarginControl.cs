/*
 * Draws the left margin of tree list summary rows, whose data arrives as
 * TreeListNodeSummaryRowData. Its width is the row's indent depth times the view's RowIndent. When
 * tree indent scrolling is on and the first column is in the viewport, ScrollingMargin.Left is
 * added to that width. Measuring and ChangeWidth compute the width, and ChangeWidth then derives
 * the per-level Offset from it. Arranging, a changed next-row level, and changes to
 * ScrollingMargin or ShowHorizontalLines (which SetUpBindings ties to the view) all redraw the
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Grid.HitTesting;
using DevExpress.Garsator.Utils;
using System.Windows.Data;
using DevExpress.Data;
using DevExpress.Garsator.Grid.TreeList;

namespace DevExpress.Garsator.Grid {
	public class FooterMarginControl : RowMarginControlBase, IRowMarginControl {
		public static readonly DependencyProperty ScrollingMarginProperty;
		public static readonly DependencyProperty ShowHorizontalLinesProperty;
		static FooterMarginControl() {
			UIElement.ClipToBoundsProperty.OverrideMetadata(typeof(FooterMarginControl), new FrameworkPropertyMetadata(true));
			// A changed margin moves both the width and the tree lines, so it triggers a redraw at
			// the current height.
			ScrollingMarginProperty = DependencyPropertyManager.Register("ScrollingMargin", typeof(Thickness), typeof(FooterMarginControl), new FrameworkPropertyMetadata(new Thickness(0),
				(d, e) => ((FooterMarginControl)d).OnScrollingMarginChanged()));
			ShowHorizontalLinesProperty = DependencyPropertyManager.Register("ShowHorizontalLines", typeof(bool), typeof(FooterMarginControl), new PropertyMetadata(true, (d, e) => ((FooterMarginControl)d).UpdateContent(((FrameworkElement)d).ActualHeight)));
		}
		public FooterMarginControl() {
			this.SetDefaultStyleKey(typeof(FooterMarginControl));
		}
		public Thickness ScrollingMargin {
			get { return (Thickness)GetValue(ScrollingMarginProperty); }
			set { SetValue(ScrollingMarginProperty, value); }
		}
		public bool ShowHorizontalLines {
			get { return (bool)GetValue(ShowHorizontalLinesProperty); }
			set { SetValue(ShowHorizontalLinesProperty, value); }
		}
		protected ITableView TableView {
			get { return View; }
		}
		protected bool HasFixedLeftColumns {
			get { return TableView.TableViewBehavior.FixedLeftVisibleColumns != null && TableView.TableViewBehavior.FixedLeftVisibleColumns.Count > 0; }
		}
		/// <summary>
		/// True when every column counts as visible, which happens without horizontal
		/// virtualization or with AutoWidth; otherwise the first viewport column must be the first
		/// column for this row's summary layout.
		/// </summary>
		protected bool IsFirstColumnInViewPort {
			get {
				if(!View.AllowHorizontalScrollingVirtualization || View.AutoWidth) return true;
				return TableView.ViewportVisibleColumns != null && TableView.ViewportVisibleColumns.Count > 0 && GroupSummaryLayoutCalculator.IsFirstColumn(TableView.ViewportVisibleColumns[0], RowData);
			}
		}
		protected TreeListNodeSummaryRowData RowData {
			get { return base.RowData as TreeListNodeSummaryRowData; }
		}
		/// <summary>
		/// Tree lines shift by the left scrolling margin only when indent scrolling is allowed.
		/// </summary>
		internal override double TreeLineScrollOffset {
			get {
				if(!View.TreeListViewBehavior.AllowTreeIndentScrolling) return 0;
				return ScrollingMargin.Left;
			}
		}
		protected virtual void OnScrollingMarginChanged() {
			UpdateContent(ActualHeight);
		}
		double CalcWidth() {
			if(View.TreeListViewBehavior.AllowTreeIndentScrolling) {
				// With indent scrolling a negative left margin shrinks the width, clamped at zero:
				// level 3, indent 17 and margin -20 give 31, while margin -60 gives 0. Once the
				// first column has scrolled out of the viewport, the width collapses to 0.
				if(IsFirstColumnInViewPort || View.VisibleColumns.Count == 0)
					return Math.Max(0, ActualRowLevel * View.RowIndent + ScrollingMargin.Left);
				return 0;
			}
			return ActualRowLevel * View.RowIndent;
		}
		double CalcOffset() {
			if(View.TreeListViewBehavior.AllowTreeIndentScrolling) {
				// Spreads the scrolled width evenly over the levels, so ChangeWidth must assign
				// Width before calling this.
				if(IsFirstColumnInViewPort || View.VisibleColumns.Count == 0)
					return Width / ActualRowLevel;
				return 0;
			}
			return View.RowIndent;
		}
		protected override Size MeasureOverride(Size constraint) {
			Size size = BaseMeasureOverride(constraint);
			size.Width = CalcWidth();
			return size;
		}
		protected override Size ArrangeOverride(Size arrangeBounds) {
			Size result = base.ArrangeOverride(arrangeBounds);
			DrawLines(result.Height);
			return result;
		}
		protected override void OnNextRowLevelChanged() {
			base.OnNextRowLevelChanged();
			DrawLines(ActualHeight);
		}
		protected override void ChangeWidth() {
			if(View == null || RowData == null)
				return;
			// Order matters here because CalcOffset reads the Width set on this line.
			Width = CalcWidth();
			Offset = CalcOffset();
		}
		protected override void SetUpBindings() {
			base.SetUpBindings();
			SetBinding(ShowHorizontalLinesProperty, new Binding("View.ShowHorizontalLines"));
		}
		/// <summary>
		/// Tree lines are drawn here only when the margin spans the full row height, one per indent
		/// entry, each RowIndent wide.
		/// </summary>
		protected override void DrawIndents(double height) {
			if(RowData == null || !ExtendRowMarginControlHeight) return;
			if(RowData.Indents != null && ShowTreeLines) {
				List<TreeListIndentType> indents = RowData.Indents;
				for(int i = 0; i < indents.Count; i++) {
					DrawTreeLine(i, indents[i], View.RowIndent, height);
				}
			}
		}
		protected override void DrawRowHorizontalLine(double height) {
			if(!ShowHorizontalLines || !ExtendRowMarginControlHeight)
				return;
			// A horizontal line closes a branch when the next row is shallower, and NextRowLevel
			// -1 means there is no next row. It runs at height - 0.5 so a one-pixel line lands on
			// whole pixels.
			if(NextRowLevel > -1 && RowLevel > NextRowLevel) {
				if(View.TreeListViewBehavior.AllowTreeIndentScrolling) {
					// The end point is the next row's unscrolled indent plus the scroll shift,
					// which is ActualRowLevel times the difference between Offset and RowIndent.
					Group.Children.Add(CreateLine(new Point(ActualRowLevel * Offset + 1, height - 0.5),
						new Point((NextRowLevel + View.ServiceIndentsCount) * View.RowIndent + (ActualRowLevel * Offset - ActualRowLevel * View.RowIndent), height - 0.5)));
					return;
				}
				// With RowIndent 17, one service indent, RowLevel 2 and NextRowLevel 0, the line
				// runs from x 52 back to x 17.
				Group.Children.Add(CreateLine(new Point(ActualRowLevel * Offset + 1, height - 0.5),
					new Point((NextRowLevel + View.ServiceIndentsCount) * Offset, height - 0.5)));
			}
		}
	}
}
