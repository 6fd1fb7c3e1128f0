/*
 * Timeline cell that copies IsWorkTime from a TimelineCellViewModel when bindings are set up. It
 * picks dark brushes for non-work cells when the active timeline view has HighlightNonworkingHours
 * on. IsWorkTime affects render, so changing it redraws the cell.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.VisualData;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimelineCellControl : CellControl {
		public static readonly DependencyProperty IsWorkTimeProperty;
		private static readonly DependencyPropertyKey IsWorkTimePropertyKey;

		public bool IsWorkTime {
			get { return (bool)GetValue(IsWorkTimeProperty); }
			private set { SetValue(IsWorkTimePropertyKey, value); }
		}

		static TimelineCellControl() {
			DependencyPropertyRegistrator<TimelineCellControl>.New()
				.OverrideDefaultStyleKey()
				.RegisterReadOnly(cell => cell.IsWorkTime, out IsWorkTimePropertyKey, out IsWorkTimeProperty,
					false, FrameworkPropertyMetadataOptions.AffectsRender);
		}

		protected override void SetupBindings(IDataBinder<CellControl> binder) {
			base.SetupBindings(binder);

			// A missing view model, or one of another type, gives false. Such cells count as
			// non-work time and get dark brushes when highlighting is on.
			IsWorkTime = (ViewModel as TimelineCellViewModel)?.IsWorkTime ?? false;
		}

		protected override void GetBrushes(IBrushProvider brushProvider, ResourceItem resource, out Brush background,
			out Brush leftBorderBrush, out Brush bottomBorderBrush) {
			var scheduler = SchedulerControl.GetScheduler(this);
			var timeline = scheduler?.ActiveView?.TimelineView;
			// Comparing with true treats a missing scheduler, view or timeline as highlighting
			// off.
			var hl = timeline?.HighlightNonworkingHours == true && !IsWorkTime;
			if (hl) {
				background = brushProvider.GetDarkCellBackground(resource, this);
				leftBorderBrush = brushProvider.GetDarkCellDarkBorderBrush(resource, this);
				// The bottom border reuses the left border brush in both branches.
				bottomBorderBrush = leftBorderBrush;
			} else {
				background = brushProvider.GetLightCellBackground(resource, this);
				leftBorderBrush = brushProvider.GetLightCellDarkBorderBrush(resource, this);
				bottomBorderBrush = leftBorderBrush;
			}
		}
	}
}
