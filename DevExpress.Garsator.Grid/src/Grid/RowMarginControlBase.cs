/*
 * Base for the margin drawn at the left of tree list rows, sized as RowIndent times the row level
 * plus the view's service indents. DrawLinesCore first draws the row's horizontal and vertical
 * separators into Group. It then rebuilds the tree connector geometry and assigns it to the
 * PART_TreeLinePath template part. A new GeometryGroup is made on each pass, and subclasses fill
 * it by overriding DrawIndents and calling DrawTreeLine for each indent. Line style and vertical
 * line visibility are bound to the view once the template is applied. Changes to them, a new
 * next-row level or an IRowMarginControl.Update call all go through UpdateContent at the current
 * height.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using DevExpress.Data;
using DevExpress.Garsator.Core;
using System.Windows.Controls;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Grid.HitTesting;
using DevExpress.Garsator.Utils;
namespace DevExpress.Garsator.Grid {
	public class RowMarginControlBase : RowOffsetBase, IRowMarginControl {
		public static readonly DependencyProperty TreeLineStyleProperty;
		public static readonly DependencyProperty ShowVerticalLinesProperty;
		static RowMarginControlBase() {
			// Either property changing redraws the lines at the current height so they match the
			// new setting.
			TreeLineStyleProperty = DependencyPropertyManager.Register("TreeLineStyle", typeof(TreeListLineStyle), typeof(RowMarginControlBase), new PropertyMetadata(TreeListLineStyle.Solid, (d, e) => ((RowMarginControlBase)d).UpdateContent(((FrameworkElement)d).ActualHeight)));
			ShowVerticalLinesProperty = DependencyPropertyManager.Register("ShowVerticalLines", typeof(bool), typeof(RowMarginControlBase), new PropertyMetadata(true, (d, e) => ((RowMarginControlBase)d).UpdateContent(((FrameworkElement)d).ActualHeight)));
		}
		public RowMarginControlBase() { }
		public TreeListLineStyle TreeLineStyle {
			get { return (TreeListLineStyle)GetValue(TreeLineStyleProperty); }
			set { SetValue(TreeLineStyleProperty, value); }
		}
		public bool ShowVerticalLines {
			get { return (bool)GetValue(ShowVerticalLinesProperty); }
			set { SetValue(ShowVerticalLinesProperty, value); }
		}
		protected TreeListView View {
			get { return base.View as TreeListView; }
		}
		protected bool ShowTreeLines {
			get { return TreeLineStyle != TreeListLineStyle.None; }
		}
		/// <summary>
		/// False only when the margin is in Indicator mode and the view does not ask to extend it;
		/// line drawing is skipped in that case.
		/// </summary>
		protected bool ExtendRowMarginControlHeight {
			get { return View.RowMarginControlDisplayMode != RowMarginControlDisplayMode.Indicator || View.ExtendRowMarginControlHeight; }
		}
		internal ColumnBase TreeColumn {
			get {
				if(View == null)
					return null;
				return View.GetTreeColumn();
			}
		}
		protected int RowLevel {
			get { return RowData.Level; }
		}
		/// <summary>
		/// Adds the view's service indents to the data level; the width and the line positions are
		/// computed from this sum.
		/// </summary>
		protected virtual int ActualRowLevel {
			get { return RowLevel + View.ServiceIndentsCount; }
		}
		protected Path TreeLinePath { get; private set; }
		protected GeometryGroup TreeLineGeometry { get; private set; }
		/// <summary>
		/// Offset is set first because the width is computed from it.
		/// </summary>
		protected override void ChangeWidth() {
			if(View == null)
				return;
			Offset = View.RowIndent;
			Width = Offset * ActualRowLevel;
		}
		protected override void OnNextRowLevelChanged() {
			UpdateContent(ActualHeight);
		}
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			// Outside Indicator mode, a press is marked handled when the view's RequestUIUpdate
			// returns false, which stops the tunneling preview event from reaching later handlers.
			if(View != null && View.RowMarginControlDisplayMode != RowMarginControlDisplayMode.Indicator)
				e.Handled = CanProcessMouseDown();
			base.OnPreviewMouseDown(e);
		}
		bool CanProcessMouseDown() {
			return View != null && View.RequestUIUpdate() == false;
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// Null when the template lacks this part, and DrawTreeLines then draws no tree lines.
			TreeLinePath = GetTemplateChild("PART_TreeLinePath") as Path;
			// The bindings have no source, so their "View..." paths resolve against the
			// DataContext; they are only set once a view is present.
			if(View != null)
				SetUpBindings();
		}
		protected virtual void SetUpBindings() {
			SetBinding(TreeLineStyleProperty, new Binding("View.TreeLineStyle"));
			SetBinding(ShowVerticalLinesProperty, new Binding("View.ShowVerticalLines"));
		}
		protected override Size MeasureOverride(Size constraint) {
			Size size = BaseMeasureOverride(constraint);
			size.Width = View.RowIndent * ActualRowLevel;
			return size;
		}
		protected override void UpdateContent(double height) {
			if(RowData == null || View == null)
				return;
			base.UpdateContent(height);
		}
		/// <summary>
		/// Row lines are drawn first, then tree lines; both are skipped until RowData and View are
		/// available.
		/// </summary>
		protected override void DrawLinesCore(double height) {
			base.DrawLinesCore(height);
			if(RowData == null || View == null)
				return;
			DrawRowLines(height);
			DrawTreeLines(height);
		}
		protected override void UpdateOffsetPathHeight(double height) { }
		protected void DrawTreeLines(double height) {
			if(TreeLinePath == null) return;
			// A fresh group on each pass discards the previous lines. When tree lines are hidden
			// the group is null, DrawIndents is skipped, and assigning null clears the path.
			TreeLineGeometry = CreateTreeLineGeometry();
			if(TreeLineGeometry != null)
				DrawIndents(height);
			TreeLinePath.Data = TreeLineGeometry;
		}
		GeometryGroup CreateTreeLineGeometry() {
			if(!ShowTreeLines) return null;
			return new GeometryGroup();
		}
		protected virtual void DrawIndents(double height) { }
		protected virtual void DrawRowLines(double height) {
			DrawRowHorizontalLine(height);
			DrawRowVerticalLine(height);
		}
		protected virtual void DrawRowHorizontalLine(double height) { }
		void DrawRowVerticalLine(double height) {
			if(!ShowVerticalLines || !ExtendRowMarginControlHeight)
				return;
			// x sits half a pixel inside the right edge: level 3 with offset 17 gives 50.5, and
			// Math.Abs turns level 0 into 0.5 instead of -0.5. The line starts one unit above the
			// top when the view shows horizontal lines.
			Group.Children.Add(
				CreateLine(new Point(Math.Abs(ActualRowLevel * Offset - 0.5), View.ShowHorizontalLines ? -1 : 0),
				new Point(Math.Abs(ActualRowLevel * Offset - 0.5), height))
			);
		}
		protected virtual void DrawTreeLine(int index, TreeListIndentType indent, double levelWidth, double height) {
			double left = index * levelWidth;
			double right = left + levelWidth;
			// middle is the x of the vertical connector inside a level cell, and center is the y
			// of the horizontal stub, both on half pixels. For levelWidth 17, height 20 and index
			// 2: left is 34, right is 51, middle is Math.Round(8.5) = 8 (round to even) - 0.5 =
			// 7.5, giving x 41.5, and center is 10.5.
			double middle = Math.Round(levelWidth / 2d) - 0.5 + TreeLineScrollOffset;
			double center = Math.Floor(height / 2d) + 0.5;
			// Root and Middle draw a stub from the connector to the right edge, and Line and
			// Middle draw a full-height vertical. First runs the vertical from center down and
			// Last from the top to center, each adding a stub. Other values draw nothing.
			switch(indent) {
				case TreeListIndentType.Root:
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, center), new Point(right, center)));
					break;
				case TreeListIndentType.Line:
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, 0), new Point(left + middle, height)));
					break;
				case TreeListIndentType.Middle:
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, center), new Point(right, center)));
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, 0), new Point(left + middle, height)));
					break;
				case TreeListIndentType.First:
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, center), new Point(left + middle, height)));
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, center), new Point(right, center)));
					break;
				case TreeListIndentType.Last:
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, 0), new Point(left + middle, center)));
					TreeLineGeometry.Children.Add(CreateLine(new Point(left + middle, center), new Point(right, center)));
					break;
			}
		}
		/// <summary>
		/// Zero here; overrides return a horizontal shift that is added to each connector's x.
		/// </summary>
		internal virtual double TreeLineScrollOffset { get { return 0; } }
		protected LineGeometry CreateLine(Point startPoint, Point endPoint) {
			LineGeometry result = new LineGeometry();
			result.StartPoint = startPoint;
			result.EndPoint = endPoint;
			return result;
		}
		/// <summary>
		/// Redraws at the control's current height.
		/// </summary>
		void IRowMarginControl.Update() {
			UpdateContent(ActualHeight);
		}
	}
}
