/*
 * Shows one child element at a possibly fractional cell position inside a vertical run of cells,
 * and drives a vertical scroll model from the cell count and offset. The child is created once in
 * the constructor. Before each measure the extent is set to CellsCount and the viewport to the
 * available height divided by CellMinSize, capped at the extent. Measure collapses the child when
 * it is hidden or its position falls outside the range it checks. Arrange adds up cell sizes to
 * find the position, subtracts the fractional scroll, and centres the child vertically on that
 * point.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Panels.Helpers;
namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class SingleItemContainerPanel<TChild> : ItemsScrollPanel<TChild>, ISingleItemContainerPanel where TChild : FrameworkElement {
		public static readonly DependencyProperty CellsCountProperty;
		public static readonly DependencyProperty CellMinSizeProperty;
		public static readonly DependencyProperty CellsAutoSizeProperty;
		public static readonly DependencyProperty PositionInCellsProperty;
		public static readonly DependencyProperty ScrollOffsetProperty;
		public static readonly DependencyProperty IsChildVisibleProperty;
		public double CellsCount {
			get { return (double)GetValue(CellsCountProperty); }
			set { SetValue(CellsCountProperty, value); }
		}
		public double CellMinSize {
			get { return (double)GetValue(CellMinSizeProperty); }
			set { SetValue(CellMinSizeProperty, value); }
		}
		public bool CellsAutoSize {
			get { return (bool)GetValue(CellsAutoSizeProperty); }
			set { SetValue(CellsAutoSizeProperty, value); }
		}
		public double PositionInCells {
			get { return (double)GetValue(PositionInCellsProperty); }
			set { SetValue(PositionInCellsProperty, value); }
		}
		public double ScrollOffset {
			get { return (double)GetValue(ScrollOffsetProperty); }
			set { SetValue(ScrollOffsetProperty, value); }
		}
		public bool IsChildVisible {
			get { return (bool)GetValue(IsChildVisibleProperty); }
			set { SetValue(IsChildVisibleProperty, value); }
		}
		#region static
		static SingleItemContainerPanel() {
			DependencyPropertyRegistrator<SingleItemContainerPanel<TChild>>.New()
				.OverrideMetadata(RotatablePanelBase.OrientationProperty, DefaultValues.SingleItemContainerPanel.Orientation)
				.Register(p => p.CellsCount, out CellsCountProperty, DefaultValues.SingleItemContainerPanel.CellsCount, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(p => p.CellMinSize, out CellMinSizeProperty, DefaultValues.SingleItemContainerPanel.CellMinSize, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(p => p.PositionInCells, out PositionInCellsProperty, DefaultValues.SingleItemContainerPanel.PositionInCells, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(p => p.CellsAutoSize, out CellsAutoSizeProperty, DefaultValues.SingleItemContainerPanel.CellsAutoSize, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(p => p.ScrollOffset, out ScrollOffsetProperty, DefaultValues.SingleItemContainerPanel.ScrollOffset, (x, oldValue, newValue) => x.OnScrollOffsetChanged(oldValue, newValue))
				.Register(p => p.IsChildVisible, out IsChildVisibleProperty, DefaultValues.SingleItemContainerPanel.IsChildVisible, FrameworkPropertyMetadataOptions.AffectsMeasure)
				;
		}
		#endregion static
		/// <summary>
		/// The only child is built and added here; because items-source changes throw, this child
		/// is never replaced.
		/// </summary>
		protected SingleItemContainerPanel() {
			Child = CreateChild(null);
			ChildrenCore.Add(Child);
		}
		protected override Orientation LogicalOrientation { get { return Orientation.Vertical; } }
		protected TChild Child { get; private set; }
		void CalculateViewport(Size size) {
			// Example: a height of 300 and a CellMinSize of 30 give 10 cells. A CellMinSize of 0
			// gives infinity, which the cap below turns into the extent, while 0/0 gives NaN,
			// which becomes 0.
			double viewport = size.Height / CellMinSize;
			VScrollInfo.Viewport = double.IsNaN(viewport) ? 0d : viewport;
			// The viewport never exceeds the extent: with 10 fitting cells and a CellsCount of 6,
			// the viewport is 6.
			VScrollInfo.Viewport = Math.Min(VScrollInfo.Viewport, VScrollInfo.Extent);
		}
		void CalculateExtent() {
			VScrollInfo.Extent = CellsCount;
		}
		protected override void OnItemsSourceChanged(IList oldValue, IList newValue) {
			// Any items-source change is rejected.
			throw new NotSupportedException();
		}
		protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { }
		void OnScrollOffsetChanged(double oldValue, double newValue) {
			// The ScrollOffset property is the only route by which this panel's own code sets the
			// scroll offset.
			VScrollInfo.Offset = newValue;
		}
		/// <summary>
		/// Nothing is done here. Re-measuring comes from the AffectsMeasure metadata and from the
		/// explicit invalidation in the orientation and offset handlers.
		/// </summary>
		protected override void InvalidateMeasureInternal() { }
		protected override Size BeforeMeasureOverride(Size avSize) {
			var size = base.BeforeMeasureOverride(avSize);
			// Extent is set before the viewport because CalculateViewport caps the viewport at the
			// extent.
			CalculateExtent();
			CalculateViewport(size);
			InvalidateScrollInfo();
			return size;
		}
		protected override void OnOrientationChanged(Orientation oldValue, Orientation newValue) {
			base.OnOrientationChanged(oldValue, newValue);
			InvalidateMeasure();
			InvalidateArrange();
		}
		protected override void OnVOffsetChanged(double oldValue, double newValue) {
			base.OnVOffsetChanged(oldValue, newValue);
			InvalidateMeasure();
			InvalidateArrange();
		}
		protected override Size MeasureOverrideCore(Size avSize) {
			if(!IsChildVisible) {
				Child.Visibility = Visibility.Collapsed;
				return new Size();
			}
			// The offset is truncated to a whole cell. Example: offset 2.7 with extent 10 gives
			// the range 2 to 12, both ends inclusive, so a position of 1.5 collapses the child.
			double viewPortStart = (int)VScrollInfo.Offset;
			double viewPortEnd = viewPortStart + VScrollInfo.Extent;
			if(PositionInCells < viewPortStart || PositionInCells > viewPortEnd)
				Child.Visibility = Visibility.Collapsed;
			else {
				Child.Visibility = Visibility.Visible;
				// The child is measured with unbounded height so that it reports its natural
				// height.
				MeasureChild(Child, new Size(avSize.Width, double.PositiveInfinity));
			}
			Size childDesired = GetDesiredSize(Child, false);
			var desiredSize = new Size(childDesired.Width, avSize.Height);
			// With unbounded available height the panel reports the child's height instead of
			// infinity.
			if(double.IsPositiveInfinity(desiredSize.Height)) {
				desiredSize.Height = childDesired.Height;
			}
			return desiredSize;
		}
		protected override Rect ArrangeOverrideCore(Rect avRect) {
			// A collapsed child is not arranged at all.
			if(Child.Visibility == Visibility.Collapsed)
				return avRect;
			double top = avRect.Top;
			double viewPortStart = (int)VScrollInfo.Offset;
			// Adds the sizes of the whole cells from the first visible cell up to, but not
			// including, the cell at the integer part of PositionInCells.
			for (int i = (int)viewPortStart; i < (int)PositionInCells; i++) {
				top += GetNormalizedSize(CellMinSize, avRect.Height, CellsCount, i, CellsAutoSize);
			}
			// Example: a position of 3 gives index 3 and a fraction of 0, so nothing more is
			// added; a position of 3.25 gives index 4, and a quarter of that cell's size is added.
			int positionIndex = PositionInCells % 1 == 0d ? (int)PositionInCells : (int)PositionInCells + 1;
			double normalizedPositionSize = GetNormalizedSize(CellMinSize, avRect.Height, CellsCount, positionIndex, CellsAutoSize);
			top += normalizedPositionSize * (PositionInCells % 1);
			Size childDesired = GetDesiredSize(Child, false);
			double commonSize = GetNormalizedCommonSize(avRect.Height, VScrollInfo.Viewport, CellMinSize, CellsAutoSize);
			// Shifts everything up by the part of a cell already scrolled past: an offset of 2.7
			// with a common cell size of 30 subtracts 21.
			top -= VScrollInfo.Offset % 1 * commonSize;
			// Centres the child on the computed point rather than placing its top edge there.
			top -= childDesired.Height / 2;
			// The child spans the full available width starting at x 0, with its own desired
			// height.
			ArrangeChild(Child, new Rect(new Point(0d, top), new Size(avRect.Width, childDesired.Height)));
			return avRect;
		}
	}
}
