/*
 * Declares the dependency properties of a date navigation control: the scheduler it follows, an
 * optional explicit interval and display mode, the read-only text it shows, visibility flags, back
 * and next commands, element styles and seven date format strings. The static constructor
 * registers them all in one fluent chain. The scheduler's change callback, and every interval,
 * mode or format change, leads to Update in the logic part, which recomputes DisplayText. The CLR
 * properties are thin wrappers over GetValue and SetValue, so bindings, styles and callbacks all
 * see the same values.
 */
namespace DevExpress.Garsator.Scheduling {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Scheduling.Internal;

	public partial class DateNavigationPanel : Control {
		public static readonly DependencyProperty SchedulerProperty;
		/// <summary>
		/// Null by default, and null means the interval is taken from the attached scheduler's
		/// active view; any non-null value overrides what the scheduler shows.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty;
		/// <summary>
		/// Null by default, and null means the mode is derived from the active view type; a
		/// non-null value is used as is.
		/// </summary>
		public static readonly DependencyProperty DisplayModeProperty;
		public static readonly DependencyProperty DisplayTextProperty;
		/// <summary>
		/// Key for the read-only DisplayText property; only code holding it can set the value, so
		/// bindings and styles can read the text but not write it.
		/// </summary>
		static readonly DependencyPropertyKey DisplayTextPropertyKey;
		public static readonly DependencyProperty ShowTextProperty;
		public static readonly DependencyProperty ShowButtonsProperty;
		/// <summary>
		/// Left null so that attaching a scheduler can bind it to the scheduler's backward
		/// navigation command; a value set here or bound by the user is kept instead, and
		/// NextCommand works the same way.
		/// </summary>
		public static readonly DependencyProperty BackCommandProperty;
		public static readonly DependencyProperty NextCommandProperty;
		public static readonly DependencyProperty BackButtonStyleProperty;
		public static readonly DependencyProperty NextButtonStyleProperty;
		public static readonly DependencyProperty TextBlockStyleProperty;
		/// <summary>
		/// Day mode passes all four DayMode strings to the day-text helper, while month mode passes
		/// the three MonthMode strings, so there is no same-day format for months.
		/// </summary>
		public static readonly DependencyProperty DayModeSameDayFormatProperty;
		public static readonly DependencyProperty DayModeSameMonthFormatProperty;
		public static readonly DependencyProperty DayModeSameYearFormatProperty;
		public static readonly DependencyProperty DayModeFullFormatProperty;
		public static readonly DependencyProperty MonthModeSameMonthFormatProperty;
		public static readonly DependencyProperty MonthModeSameYearFormatProperty;
		public static readonly DependencyProperty MonthModeFullFormatProperty;
		static DateNavigationPanel() {
			// OverrideDefaultStyleKey makes the control resolve its default style by its own type.
			// Properties registered without a callback, such as ShowText, ShowButtons, the
			// commands and the styles, never trigger Update.
			DependencyPropertyRegistrator<DateNavigationPanel>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.Scheduler, out SchedulerProperty, default(SchedulerControl),
					(x, oldValue, newValue) => x.OnSchedulerChanged(oldValue, newValue))
				.Register(x => x.Interval, out IntervalProperty, default(DateTimeRange?),
					x => x.Update())
				.Register(x => x.DisplayMode, out DisplayModeProperty, default(DateNavigationPanelDisplayMode?),
					x => x.Update())
				.RegisterReadOnly(x => x.DisplayText, out DisplayTextPropertyKey, out DisplayTextProperty, default(string))
				.Register(x => x.ShowText, out ShowTextProperty, true)
				.Register(x => x.ShowButtons, out ShowButtonsProperty, true)
				.Register(x => x.BackCommand, out BackCommandProperty, default(ICommand))
				.Register(x => x.NextCommand, out NextCommandProperty, default(ICommand))
				.Register(x => x.BackButtonStyle, out BackButtonStyleProperty, default(Style))
				.Register(x => x.NextButtonStyle, out NextButtonStyleProperty, default(Style))
				.Register(x => x.TextBlockStyle, out TextBlockStyleProperty, default(Style))
				.Register(x => x.DayModeSameDayFormat, out DayModeSameDayFormatProperty, FormatHelper.DateNavigationPanelDayModeSameDayFormat,
					(x, oldValue, newValue) => {
						// WPF runs the two-argument coercion lambda before this change callback,
						// so the value checked here has already passed through the Coerce helper;
						// Update then follows so DisplayText reflects the new format at once.
						FormatHelper.ValidateDateNavigationPanelDayModeSameDayFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelDayModeSameDayFormat(v))
				.Register(x => x.DayModeSameMonthFormat, out DayModeSameMonthFormatProperty, FormatHelper.DateNavigationPanelDayModeSameMonthFormat,
					(x, oldValue, newValue) => {
						FormatHelper.ValidateDateNavigationPanelDayModeSameMonthFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelDayModeSameMonthFormat(v))
				.Register(x => x.DayModeSameYearFormat, out DayModeSameYearFormatProperty, FormatHelper.DateNavigationPanelDayModeSameYearFormat,
					(x, oldValue, newValue) => {
						FormatHelper.ValidateDateNavigationPanelDayModeSameYearFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelDayModeSameYearFormat(v))
				.Register(x => x.DayModeFullFormat, out DayModeFullFormatProperty, FormatHelper.DateNavigationPanelDayModeFullFormat,
					(x, oldValue, newValue) => {
						FormatHelper.ValidateDateNavigationPanelDayModeFullFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelDayModeFullFormat(v))
				.Register(x => x.MonthModeSameMonthFormat, out MonthModeSameMonthFormatProperty, FormatHelper.DateNavigationPanelMonthModeSameMonthFormat,
					(x, oldValue, newValue) => {
						// Month formats follow the same coerce, validate, then Update sequence as
						// the day formats above.
						FormatHelper.ValidateDateNavigationPanelMonthModeSameMonthFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelMonthModeSameMonthFormat(v))
				.Register(x => x.MonthModeSameYearFormat, out MonthModeSameYearFormatProperty, FormatHelper.DateNavigationPanelMonthModeSameYearFormat,
					(x, oldValue, newValue) => {
						FormatHelper.ValidateDateNavigationPanelMonthModeSameYearFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelMonthModeSameYearFormat(v))
				.Register(x => x.MonthModeFullFormat, out MonthModeFullFormatProperty, FormatHelper.DateNavigationPanelMonthModeFullFormat,
					(x, oldValue, newValue) => {
						FormatHelper.ValidateDateNavigationPanelMonthModeFullFormat(newValue);
						x.Update();
					},
					(x, v) => FormatHelper.CoerceDateNavigationPanelMonthModeFullFormat(v))
				;
		}
		/// <summary>
		/// Setting this moves event subscriptions and command bindings from the old scheduler to
		/// the new one through OnSchedulerChanged.
		/// </summary>
		public SchedulerControl Scheduler {
			get { return (SchedulerControl)GetValue(SchedulerProperty); }
			set { SetValue(SchedulerProperty, value); }
		}
		public DateTimeRange? Interval {
			get { return (DateTimeRange?)GetValue(IntervalProperty); }
			set { SetValue(IntervalProperty, value); }
		}
		public DateNavigationPanelDisplayMode? DisplayMode {
			get { return (DateNavigationPanelDisplayMode?)GetValue(DisplayModeProperty); }
			set { SetValue(DisplayModeProperty, value); }
		}
		/// <summary>
		/// Filled only by Update and null when the effective interval is empty; the private setter
		/// writes through the read-only key.
		/// </summary>
		public string DisplayText {
			get { return (string)GetValue(DisplayTextProperty); }
			private set { SetValue(DisplayTextPropertyKey, value); }
		}
		public bool ShowText {
			get { return (bool)GetValue(ShowTextProperty); }
			set { SetValue(ShowTextProperty, value); }
		}
		public bool ShowButtons {
			get { return (bool)GetValue(ShowButtonsProperty); }
			set { SetValue(ShowButtonsProperty, value); }
		}
		public ICommand BackCommand {
			get { return (ICommand)GetValue(BackCommandProperty); }
			set { SetValue(BackCommandProperty, value); }
		}
		public ICommand NextCommand {
			get { return (ICommand)GetValue(NextCommandProperty); }
			set { SetValue(NextCommandProperty, value); }
		}
		public Style BackButtonStyle {
			get { return (Style)GetValue(BackButtonStyleProperty); }
			set { SetValue(BackButtonStyleProperty, value); }
		}
		public Style NextButtonStyle {
			get { return (Style)GetValue(NextButtonStyleProperty); }
			set { SetValue(NextButtonStyleProperty, value); }
		}
		public Style TextBlockStyle {
			get { return (Style)GetValue(TextBlockStyleProperty); }
			set { SetValue(TextBlockStyleProperty, value); }
		}
		public string DayModeSameDayFormat {
			get { return (string)GetValue(DayModeSameDayFormatProperty); }
			set { SetValue(DayModeSameDayFormatProperty, value); }
		}
		public string DayModeSameMonthFormat {
			get { return (string)GetValue(DayModeSameMonthFormatProperty); }
			set { SetValue(DayModeSameMonthFormatProperty, value); }
		}
		public string DayModeSameYearFormat {
			get { return (string)GetValue(DayModeSameYearFormatProperty); }
			set { SetValue(DayModeSameYearFormatProperty, value); }
		}
		public string DayModeFullFormat {
			get { return (string)GetValue(DayModeFullFormatProperty); }
			set { SetValue(DayModeFullFormatProperty, value); }
		}
		public string MonthModeSameMonthFormat {
			get { return (string)GetValue(MonthModeSameMonthFormatProperty); }
			set { SetValue(MonthModeSameMonthFormatProperty, value); }
		}
		public string MonthModeSameYearFormat {
			get { return (string)GetValue(MonthModeSameYearFormatProperty); }
			set { SetValue(MonthModeSameYearFormatProperty, value); }
		}
		public string MonthModeFullFormat {
			get { return (string)GetValue(MonthModeFullFormatProperty); }
			set { SetValue(MonthModeFullFormatProperty, value); }
		}
	}
}
