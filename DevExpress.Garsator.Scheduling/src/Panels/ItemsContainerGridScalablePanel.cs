/*
 * Grid panel that zooms and pans its children horizontally. HorizontalViewport sets the horizontal
 * scale as its reciprocal, and HorizontalOffset shifts the arranged rectangle by a fraction of its
 * own width. Measure uses only the scale, while arrange uses both the scale and the shift.
 */
using DevExpress.Mvvm.UI.Native;
using System;
using System.Windows;
namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class ItemsContainerGridScalablePanel<TChild> : ItemsContainerGridPanel<TChild> where TChild : FrameworkElement {
		public static readonly DependencyProperty HorizontalViewportProperty;
		public static readonly DependencyProperty HorizontalOffsetProperty;
		static ItemsContainerGridScalablePanel() {
			DependencyPropertyRegistrator<ItemsContainerGridScalablePanel<TChild>>.New()
				.Register(x => x.HorizontalViewport, out HorizontalViewportProperty, 1.0, (d, e) => d.OnHorizontalViewportChanged())
				.Register(x => x.HorizontalOffset, out HorizontalOffsetProperty, 0.0, (d, e) => d.OnHorizontalOffsetChanged());
		}
		protected virtual void OnHorizontalViewportChanged() {
			InvalidateMeasure();
		}
		/// <summary>
		/// The offset only matters during arrange, because the size transform used in measure
		/// ignores offsets, so a re-arrange is enough. A viewport change alters the scale and
		/// therefore needs a re-measure.
		/// </summary>
		protected virtual void OnHorizontalOffsetChanged() {
			InvalidateArrange();
		}
		protected ItemsContainerGridScalablePanel(Func<object, ItemsContainerGridPanelData.Position> getPosition, ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(getPosition, itemsSourceManager) { }
		public double HorizontalOffset {
			get { return (double)GetValue(HorizontalOffsetProperty); }
			set { SetValue(HorizontalOffsetProperty, value); }
		}
		public double HorizontalViewport {
			get { return (double)GetValue(HorizontalViewportProperty); }
			set { SetValue(HorizontalViewportProperty, value); }
		}
		protected override void MeasureChild(FrameworkElement child, Size size) {
			// Children are measured at the scaled width. For example, viewport 0.5 turns an
			// available width of 300 into 600, and the height stays unchanged.
			base.MeasureChild(child, ScalablePanelHelper.ApplyTransform(size, HorizontalOffset, 1 / HorizontalViewport, 0, 1));
		}
		protected override Rect BeforeArrangeOverride(Rect avRect) {
			// The rect is shifted by HorizontalOffset times its own width and then scaled. For
			// example, X 0, width 400, offset 0.25 and viewport 0.5 give X -200 and width 800.
			return ScalablePanelHelper.ApplyTransform(avRect, HorizontalOffset, 1d / HorizontalViewport, 0d, 1d, avRect.Size);
		}
	}
}
