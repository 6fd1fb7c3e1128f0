// Stand-in for the control suite's scroll-on-drag controller (absent framework).
using System;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Layout.Core {
	public class ScrollForDragController {
		public class HotZoneInfo {
			public static TimeSpan DefaultDelay { get; }
			public static double DefaultHotZoneSize { get; }
			/// <summary>
			/// Ignores every argument; all properties keep defaults, unlike the library.
			/// </summary>
			public HotZoneInfo(OfficeScrollChangeMode type, Direction direction, double hotZoneSize, TimeSpan delay, bool endless) { }
			public OfficeScrollChangeMode Type { get; }
			public Direction Direction { get; }
			public double Offset { get; }
			public bool Endless { get; }
			public bool IsSuspended { get; set; }
		}
	}
}
