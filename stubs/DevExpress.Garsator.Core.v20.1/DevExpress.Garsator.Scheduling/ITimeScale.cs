// Stand-in for the scheduler's time scale contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public interface ITimeScale {
		bool ShowHeaders { get; }
		bool IsEnabled { get; }
		DateTimeRange GetTimeRange(System.DateTime date, out bool workTime);
		event System.EventHandler<DevExpress.Garsator.Core.ValueChangedEventArgs<bool>> IsEnabledChanged;
		event System.EventHandler<DevExpress.Garsator.Core.ValueChangedEventArgs<bool>> ShowHeadersChanged;
		System.Collections.Generic.IEnumerable<string> GetDisplayTexts(DateTimeRange range);
	}
}
