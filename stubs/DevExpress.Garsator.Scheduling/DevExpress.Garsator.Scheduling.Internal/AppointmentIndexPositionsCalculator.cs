// Stand-in for the scheduler's calculator of appointment column positions (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class AppointmentIndexPositionsCalculator {
		/// <summary>
		/// Always false here; the calculate methods below leave view models unchanged.
		/// </summary>
		public static bool CanCalculateLastIndex(IList<AppointmentViewModel> viewModels, AppointmentViewModel viewModel, DateTime groupEnd) { return default; }
		public static void CalculateLastIndex(IList<AppointmentViewModel> viewModels, int firstIndex, Dictionary<int, IList<DateTimeRange>> busyIntervals, bool stretch) { }
		public static void CalculateFirstIndex(AppointmentViewModel viewModel, int maxIndex, Dictionary<int, IList<DateTimeRange>> busyIntervals) { }
	}
}
