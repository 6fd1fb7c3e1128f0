// Stand-in for the scheduler's drag and resize helper (absent framework).
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class DragResizeAppointmentHelper {
		/// <summary>
		/// Always false here, so no drag passes the threshold; the real helper measures both
		/// points.
		/// </summary>
		public static bool IsLeaveMinimumDragDistance(Point pressedPoint, Point currentPoint) { return default; }
		public static bool CanRecalculateTime(ISchedulerHitInfo oldHitInfo, ISchedulerHitInfo newHitInfo, bool snapToCell, bool isTimeline) { return default; }
		public static bool HasResourcesDifferences(AppointmentItem sourceAppointment, AppointmentItem editedAppointment) { return default; }
		public static bool HasTimeDifferences(AppointmentItem sourceAppointment, AppointmentItem editedAppointment) { return default; }
		public static bool HasCoreDifferences(AppointmentItem sourceAppointment, AppointmentItem editedAppointment) { return default; }
		public static AppointmentType CreateEditedAppointmentType(bool isNormal, bool resourcesChanged) { return default; }
		public static bool IsValidEditedRange(DateTimeRange limitInterval, ITimeScale baseTimeScale, DateTimeRange interval) { return default; }
	}
}
