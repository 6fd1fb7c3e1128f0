// Stand-in for the scheduler panels' default property values (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	/// <summary>
	/// Every field here is left unassigned, so each default reads as zero, false or
	/// Orientation.Horizontal. None of them are values taken from the library.
	/// </summary>
	public static class DefaultValues {
		public static class ItemsContainerPanel {
			public static readonly Orientation Orientation;
			public static readonly double ItemMinSize;
			public static readonly bool AutoSize;
			public static readonly double AutoSizeMaxViewport;
			public static readonly double ScrollOffset;
			public static readonly int ItemsCountInGroup;
			public static readonly bool ShowGroupSeparators;
			public static readonly double GroupSeparatorSize;
		}
		public static class ItemsContainerGridPanel {
			public static readonly Orientation Orientation;
			public static readonly double ItemMinSize;
			public static readonly bool AutoSize;
			public static readonly double ScrollOffset;
			public static readonly double RowsCount;
			public static readonly double ColumnsCount;
			public static readonly bool DeferredRendering;
			public static readonly int DeferredRenderingRange;
			public static readonly bool IsOpacityAnimationEnabled;
		}
		public static class SingleItemContainerPanel {
			public static readonly Orientation Orientation;
			public static readonly double CellsCount;
			public static readonly double CellMinSize;
			public static readonly double PositionInCells;
			public static readonly bool CellsAutoSize;
			public static readonly double ScrollOffset;
			public static readonly bool IsChildVisible;
		}
		public static class DayGroupPanel {
			public static readonly bool AppointmentsDeferredRendering;
			public static readonly int AppointmentsDeferredRenderingRange;
			public static readonly int CellContainersPerGroup;
			public static readonly double CellContainersPerPage;
			public static readonly double CellsCount;
			public static readonly bool IsAppointmentsOpacityAnimationEnabled;
			public static readonly bool ShowSeparators;
			public static readonly bool ShowTimeIndicator;
			public static readonly bool ShowTimeIndicatorOverAppointment;
			public static readonly double TimeIndicatorPosition;
		}
		public static class MonthGroupPanel {
			public static readonly bool AppointmentsDeferredRendering;
			public static readonly int AppointmentsDeferredRenderingRange;
			public static readonly double CellContainersPerPage;
			public static readonly double CellsCount;
			public static readonly bool IsAppointmentsOpacityAnimationEnabled;
		}
	}
}
