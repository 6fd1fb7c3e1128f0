/*
 * Holds a scheduler control's print settings as WPF dependency properties, so each can be set in
 * XAML or bound. It covers a date range, which resources to print, and switches and page limits
 * for daily, weekly, monthly, timeline and trifold reports. The static constructor registers every
 * property with its default. The instance constructor then gives each object its own empty
 * resource lists. GetPrintResources combines those lists with the owning SchedulerControl to
 * decide which resources a report covers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.Internal;
using System.Windows;
using DevExpress.XtraScheduler.Services.Implementation;
using DevExpress.XtraScheduler;
using SchedulerInternal = DevExpress.XtraScheduler.Internal;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Scheduling {
	public class OptionsPrinting : SchedulerFreezableComponent {
		/// <summary>
		/// Casts the base owner to SchedulerControl. The cast throws if the owner is another type,
		/// and a null owner stays null. GetPrintResources dereferences this in its second and third
		/// branches, so an owning SchedulerControl must be attached before those branches run.
		/// </summary>
		private SchedulerControl Owner { get { return (SchedulerControl)base.Owner; } }
		/// <summary>
		/// Registered with DateTimeRange.Empty as its default, so an unset interval reads as that
		/// empty range rather than null.
		/// </summary>
		public static readonly DependencyProperty PrintIntervalProperty;
		[Description("Specifies the date-time range used to create a report. This is a dependency property.")]
		public DateTimeRange PrintInterval {
			get { return (DateTimeRange)GetValue(PrintIntervalProperty); }
			set { SetValue(PrintIntervalProperty, value); }
		}
		/// <summary>
		/// Explicit resource items for the report. When this holds at least one item,
		/// GetPrintResources returns it as is and ignores PrintResourcesSource.
		/// </summary>
		public static readonly DependencyProperty PrintResourcesProperty;
		[Description("Specifies the resource items used to create a report. This is a dependency property.")]
		public IEnumerable<ResourceItem> PrintResources {
			get { return (IEnumerable<ResourceItem>)GetValue(PrintResourcesProperty); }
			set { SetValue(PrintResourcesProperty, value); }
		}
		/// <summary>
		/// User data objects, which GetBySourceObject maps to the control's ResourceItems.
		/// GetPrintResources only reads this when PrintResources is null or empty.
		/// </summary>
		public static readonly DependencyProperty PrintResourcesSourceProperty;
		[Description("Specifies the collection of objects containing resource information. This is a dependency property.")]
		public IEnumerable<object> PrintResourcesSource {
			get { return (IEnumerable<object>)GetValue(PrintResourcesSourceProperty); }
			set { SetValue(PrintResourcesSourceProperty, value); }
		}
		public static readonly DependencyProperty DailyReportShowCalendarProperty;
		[Description("Specifies whether to add the calendar element to daily reports. This is a dependency property.")]
		public bool DailyReportShowCalendar {
			get { return (bool)GetValue(DailyReportShowCalendarProperty); }
			set { SetValue(DailyReportShowCalendarProperty, value); }
		}
		public static readonly DependencyProperty DailyReportShowIntervalProperty;
		[Description("Specifies whether to add the time interval element to daily reports. This is a dependency property.")]
		public bool DailyReportShowInterval {
			get { return (bool)GetValue(DailyReportShowIntervalProperty); }
			set { SetValue(DailyReportShowIntervalProperty, value); }
		}
		/// <summary>
		/// This and the other per-page limits are registered with a default of 0. The class does
		/// not clamp them, so any int set here is stored as given.
		/// </summary>
		public static readonly DependencyProperty DailyReportDaysPerPageProperty;
		[Description("Specifies the maximum number of days on a single page of a daily report. This is a dependency property.")]
		public int DailyReportDaysPerPage {
			get { return (int)GetValue(DailyReportDaysPerPageProperty); }
			set { SetValue(DailyReportDaysPerPageProperty, value); }
		}
		public static readonly DependencyProperty DailyReportResourcesPerPageProperty;
		[Description("Specifies the maximum number of resources on a single page of a daily report. This is a dependency property.")]
		public int DailyReportResourcesPerPage {
			get { return (int)GetValue(DailyReportResourcesPerPageProperty); }
			set { SetValue(DailyReportResourcesPerPageProperty, value); }
		}
		public static readonly DependencyProperty WeeklyReportShowCalendarProperty;
		[Description("Specifies whether to add the calendar element to weekly reports. This is a dependency property.")]
		public bool WeeklyReportShowCalendar {
			get { return (bool)GetValue(WeeklyReportShowCalendarProperty); }
			set { SetValue(WeeklyReportShowCalendarProperty, value); }
		}
		public static readonly DependencyProperty WeeklyReportShowIntervalProperty;
		[Description("Specifies whether to add the time interval element to weekly reports. This is a dependency property.")]
		public bool WeeklyReportShowInterval {
			get { return (bool)GetValue(WeeklyReportShowIntervalProperty); }
			set { SetValue(WeeklyReportShowIntervalProperty, value); }
		}
		public static readonly DependencyProperty WeeklyReportResourcesPerPageProperty;
		[Description("Specifies the maximum number of resources on a single page of a weekly report. This is a dependency property.")]
		public int WeeklyReportResourcesPerPage {
			get { return (int)GetValue(WeeklyReportResourcesPerPageProperty); }
			set { SetValue(WeeklyReportResourcesPerPageProperty, value); }
		}
		public static readonly DependencyProperty MonthlyReportShowCalendarProperty;
		[Description("Specifies whether to add the calendar element to monthly reports. This is a dependency property.")]
		public bool MonthlyReportShowCalendar {
			get { return (bool)GetValue(MonthlyReportShowCalendarProperty); }
			set { SetValue(MonthlyReportShowCalendarProperty, value); }
		}
		public static readonly DependencyProperty MonthlyReportShowIntervalProperty;
		[Description("Specifies whether to add the time interval element to monthly reports. This is a dependency property.")]
		public bool MonthlyReportShowInterval {
			get { return (bool)GetValue(MonthlyReportShowIntervalProperty); }
			set { SetValue(MonthlyReportShowIntervalProperty, value); }
		}
		/// <summary>
		/// Nullable so the value can be cleared to null, yet registered with WeekDays.EveryDay as
		/// its default rather than null. Its Description attribute is an empty string.
		/// </summary>
		public static readonly DependencyProperty MonthlyReportVisibleWeekDaysProperty;
		[Description("")]
		public WeekDays? MonthlyReportVisibleWeekDays {
			get { return (WeekDays?)GetValue(MonthlyReportVisibleWeekDaysProperty); }
			set { SetValue(MonthlyReportVisibleWeekDaysProperty, value); }
		}
		public static readonly DependencyProperty MonthlyReportResourcesPerPageProperty;
		[Description("Specifies the maximum number of resources on a single page of a monthly report. This is a dependency property.")]
		public int MonthlyReportResourcesPerPage {
			get { return (int)GetValue(MonthlyReportResourcesPerPageProperty); }
			set { SetValue(MonthlyReportResourcesPerPageProperty, value); }
		}
		public static readonly DependencyProperty TimelineReportShowCalendarProperty;
		[Description("Specifies whether to add the calendar element to timeline reports. This is a dependency property.")]
		public bool TimelineReportShowCalendar {
			get { return (bool)GetValue(TimelineReportShowCalendarProperty); }
			set { SetValue(TimelineReportShowCalendarProperty, value); }
		}
		public static readonly DependencyProperty TimelineReportShowIntervalProperty;
		[Description("Specifies whether to add the time interval element to timeline reports. This is a dependency property.")]
		public bool TimelineReportShowInterval {
			get { return (bool)GetValue(TimelineReportShowIntervalProperty); }
			set { SetValue(TimelineReportShowIntervalProperty, value); }
		}
		public static readonly DependencyProperty TimelineReportResourcesPerPageProperty;
		[Description("Specifies the maximum number of resources on a single page of a timeline report. This is a dependency property.")]
		public int TimelineReportResourcesPerPage {
			get { return (int)GetValue(TimelineReportResourcesPerPageProperty); }
			set { SetValue(TimelineReportResourcesPerPageProperty, value); }
		}
		public static readonly DependencyProperty TimelineReportIntervalsPerPageProperty;
		[Description("Specifies the maximum number of time intervals on a single page of a timeline report. This is a dependency property.")]
		public int TimelineReportIntervalsPerPage {
			get { return (int)GetValue(TimelineReportIntervalsPerPageProperty); }
			set { SetValue(TimelineReportIntervalsPerPageProperty, value); }
		}
		/// <summary>
		/// The only calendar switch registered with a default of false; the daily, weekly, monthly
		/// and timeline switches default to true. This class defines no other trifold settings.
		/// </summary>
		public static readonly DependencyProperty TrifoldReportShowCalendarProperty;
		[Description("Specifies whether to add the calendar element to trifold reports. This is a dependency property.")]
		public bool TrifoldReportShowCalendar {
			get { return (bool)GetValue(TrifoldReportShowCalendarProperty); }
			set { SetValue(TrifoldReportShowCalendarProperty, value); }
		}
		/// <summary>
		/// Each out argument fills the matching static readonly field, which C# allows only here or
		/// in a field initializer. Registration therefore has to finish before any instance is
		/// created. Bool switches default to true except the trifold one, page limits to 0, and
		/// both resource collections to null.
		/// </summary>
		static OptionsPrinting() {
			DependencyPropertyRegistrator<OptionsPrinting>.New()
				.Register<DateTimeRange>(x => x.PrintInterval, out PrintIntervalProperty, DateTimeRange.Empty)
				.Register<IEnumerable<ResourceItem>>(x => x.PrintResources, out PrintResourcesProperty, null)
				.Register<IEnumerable<object>>(x => x.PrintResourcesSource, out PrintResourcesSourceProperty, null)
				.Register<bool>(x => x.DailyReportShowCalendar, out DailyReportShowCalendarProperty, true)
				.Register<bool>(x => x.DailyReportShowInterval, out DailyReportShowIntervalProperty, true)
				.Register<int>(x => x.DailyReportDaysPerPage, out DailyReportDaysPerPageProperty, 0)
				.Register<int>(x => x.DailyReportResourcesPerPage, out DailyReportResourcesPerPageProperty, 0)
				.Register<bool>(x => x.WeeklyReportShowCalendar, out WeeklyReportShowCalendarProperty, true)
				.Register<bool>(x => x.WeeklyReportShowInterval, out WeeklyReportShowIntervalProperty, true)
				.Register<int>(x => x.WeeklyReportResourcesPerPage, out WeeklyReportResourcesPerPageProperty, 0)
				.Register<bool>(x => x.MonthlyReportShowCalendar, out MonthlyReportShowCalendarProperty, true)
				.Register<bool>(x => x.MonthlyReportShowInterval, out MonthlyReportShowIntervalProperty, true)
				.Register<WeekDays?>(x => x.MonthlyReportVisibleWeekDays, out MonthlyReportVisibleWeekDaysProperty, WeekDays.EveryDay)
				.Register<int>(x => x.MonthlyReportResourcesPerPage, out MonthlyReportResourcesPerPageProperty, 0)
				.Register<bool>(x => x.TimelineReportShowCalendar, out TimelineReportShowCalendarProperty, true)
				.Register<bool>(x => x.TimelineReportShowInterval, out TimelineReportShowIntervalProperty, true)
				.Register<int>(x => x.TimelineReportResourcesPerPage, out TimelineReportResourcesPerPageProperty, 0)
				.Register<int>(x => x.TimelineReportIntervalsPerPage, out TimelineReportIntervalsPerPageProperty, 0)
				.Register<bool>(x => x.TrifoldReportShowCalendar, out TrifoldReportShowCalendarProperty, false);
		}
		/// <summary>
		/// SetCurrentValue replaces the null defaults with a fresh empty list per instance, so
		/// instances never share one list. Because it sets a current value rather than a local one,
		/// a binding applied later still takes over. Both lists start empty, so GetPrintResources
		/// falls through to VisibleResources until one of them is filled.
		/// </summary>
		public OptionsPrinting() {
			SetCurrentValue(PrintResourcesProperty, new List<ResourceItem>());
			SetCurrentValue(PrintResourcesSourceProperty, new List<object>());
		}
		/// <summary>
		/// Chooses resources in priority order: explicit PrintResources, then items matched from
		/// PrintResourcesSource, then the owner's VisibleResources. Null and empty lists both count
		/// as unset. Any() is called once per check, so a source sequence that cannot be enumerated
		/// twice would be consumed early.
		/// </summary>
		internal IEnumerable<ResourceItem> GetPrintResources() {
			if(PrintResources != null && PrintResources.Any())
				return PrintResources;
			// Example: a source holding three objects, one with no matching ResourceItem, yields
			// two items. If none match, the result is an empty sequence rather than
			// VisibleResources, because the fallback below is only reached when the source itself
			// is empty.
			if(PrintResourcesSource != null && PrintResourcesSource.Any())
				return PrintResourcesSource
					.Select(x => Owner.ResourceItems.GetBySourceObject(x))
					.Where(x => x != null);
			// The fallback when neither collection has entries; the report then covers whatever
			// resources the control currently shows.
			return Owner.VisibleResources;
		}
	}
}
