/*
 * Timeline cell container that zooms and pans its cells horizontally at arrange time. Each
 * arranged rect is scaled by 1/HorizontalViewport and shifted back by HorizontalOffset times the
 * panel's RenderSize width.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class ScheduleCellsContainerPanel : CellsContainerPanelBase<TimelineCellControl> {
		public static readonly DependencyProperty HorizontalViewportProperty;
		public static readonly DependencyProperty HorizontalOffsetProperty;
		static ScheduleCellsContainerPanel() {
			// Unlike ItemsContainerGridScalablePanel, both properties here invalidate measure, not
			// just arrange.
			DependencyPropertyRegistrator<ScheduleCellsContainerPanel>.New()
				.Register(x => x.HorizontalViewport, out HorizontalViewportProperty, 1.0, (d, e) => d.InvalidateMeasure())
				.Register(x => x.HorizontalOffset, out HorizontalOffsetProperty, 0.0, (d, e) => d.InvalidateMeasure());
		}
		protected override void ArrangeChild(FrameworkElement child, Rect rect) {
			// A zero viewport skips the transform and arranges the child at the plain rect, so
			// 1/HorizontalViewport is never computed for zero.
			if (HorizontalViewport == 0) {
				base.ArrangeChild(child, rect);
				return;
			}
			rect = CorrectRect(rect);
			// For example, with RenderSize width 800, offset 0.25 and viewport 0.5, a corrected
			// rect at X 300 with width 100 is arranged at X 200 with width 200.
			rect = ScalablePanelHelper.ApplyTransform(rect, HorizontalOffset, 1 / HorizontalViewport, 0, 1, RenderSize);
			child.Arrange(rect);
		}
		public double HorizontalOffset {
			get { return (double)GetValue(HorizontalOffsetProperty); }
			set { SetValue(HorizontalOffsetProperty, value); }
		}
		public double HorizontalViewport {
			get { return (double)GetValue(HorizontalViewportProperty); }
			set { SetValue(HorizontalViewportProperty, value); }
		}
		protected override TimelineCellControl CreateChildCore() {
			return new TimelineCellControl();
		}
	}
}
