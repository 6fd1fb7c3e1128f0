/*
 * Represents a day-view time cell that knows whether it lies in working time and whether it ends
 * an hour, and colors itself from those facts. SetupBindings copies both flags from the
 * DayCellViewModel after the base bindings run. GetBrushes uses them to pick dark brushes for
 * highlighted non-working time or light brushes otherwise.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Common;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Visual
{
	public class DayCellControl : CellControl {
		public static readonly DependencyProperty IsWorkTimeProperty;
		public static readonly DependencyProperty IsHourBoundaryProperty;
		static readonly DependencyPropertyKey IsWorkTimePropertyKey;
		static readonly DependencyPropertyKey IsHourBoundaryPropertyKey;

		#region static
		static DayCellControl() {
			// Both flags are read-only outside the class and re-render the cell when they change.
			DependencyPropertyRegistrator<DayCellControl>.New().OverrideDefaultStyleKey()
				.RegisterReadOnly(cell => cell.IsWorkTime, out IsWorkTimePropertyKey, out IsWorkTimeProperty, false, FrameworkPropertyMetadataOptions.AffectsRender)
				.RegisterReadOnly(cell => cell.IsHourBoundary, out IsHourBoundaryPropertyKey, out IsHourBoundaryProperty, false, FrameworkPropertyMetadataOptions.AffectsRender);
		}
		#endregion
		#region Properties
		public bool IsWorkTime {
			get { return (bool)GetValue(IsWorkTimeProperty); }
			private set { SetValue(IsWorkTimePropertyKey, value); }
		}

		public bool IsHourBoundary {
			get { return (bool)GetValue(IsHourBoundaryProperty); }
			private set { SetValue(IsHourBoundaryPropertyKey, value); }
		}
		#endregion
		#region Constructors
		public DayCellControl() {
		}
		#endregion

		protected override void SetupBindings(IDataBinder<CellControl> binder) {
			base.SetupBindings(binder);
			// The flags are copied, not bound, so they change only when SetupBindings runs again.
			// ViewModel must then be a DayCellViewModel, or the cast throws. Without a view model
			// both reset to false.
			if (ViewModel != null) {
				IsWorkTime = ((DayCellViewModel)ViewModel).IsWorkTime;
				IsHourBoundary = ((DayCellViewModel)ViewModel).IsHourBoundary;
			} else {
				IsWorkTime = false;
				IsHourBoundary = false;
			}
		}

		protected override void GetBrushes(IBrushProvider brushProvider, ResourceItem resource, out Brush background, out Brush leftBorderBrush, out Brush bottomBorderBrush) {
			SchedulerControl scheduler = SchedulerControl.GetScheduler(this);
			var dayView = scheduler?.ActiveView?.DayViewBase;
			// Dark brushes apply only when the cell is outside working time and the active day
			// view has HighlightNonworkingHours equal to true. A missing scheduler, view or day
			// view makes the null-conditional comparison false, so light brushes are used.
			if(!IsWorkTime && dayView?.HighlightNonworkingHours == true) {
				background = brushProvider.GetDarkCellBackground(resource, this);
				leftBorderBrush = brushProvider.GetDarkCellDarkBorderBrush(resource, this);
				// At an hour boundary the bottom line reuses the dark border brush used for the
				// vertical line; other bottom lines use the light border brush. Example: a
				// highlighted non-working cell not on a boundary gets a dark background, dark
				// vertical line and light bottom line.
				bottomBorderBrush = IsHourBoundary ? leftBorderBrush : brushProvider.GetDarkCellLightBorderBrush(resource, this);
			} else {
				background = brushProvider.GetLightCellBackground(resource, this);
				leftBorderBrush = brushProvider.GetLightCellDarkBorderBrush(resource, this);
				bottomBorderBrush = IsHourBoundary ? leftBorderBrush : brushProvider.GetLightCellLightBorderBrush(resource, this);
			}
		}
	}
}
