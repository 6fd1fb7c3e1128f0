/*
 * Implements the shared behavior of day-style scheduler views: it exposes their display, sizing,
 * scrolling, styling and time-ruler settings as dependency properties and turns changes to them
 * into view updates. The static constructor registers each property with its default and change
 * callback. Many callbacks queue an ActiveViewChanged apply; others recompute ActualVisibleTime,
 * whose own callback updates intervals and then queues a view change. The visible time of day
 * comes from VisibleTime, or from the work time when ShowWorkTimeOnly is set. It is applied to
 * each visible day to build the inner actual visible intervals. Work time comes from the attached
 * Scheduler or from a per-day cache of custom work times, and layout data is rebuilt per grouping
 * type and kept in step with TopRowTime through a locker.
 */
namespace DevExpress.Garsator.Scheduling {
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Scheduling;
	using DevExpress.Garsator.Scheduling.Internal;
	using DevExpress.Garsator.Scheduling.Visual;
	using DevExpress.Garsator.Scheduling.VisualData;
	using DevExpress.XtraScheduler;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq.Expressions;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Each attribute names the control type that one Style property targets, for example CellStyle
	/// for DayCellControl and TimeRulerCellStyle for TimeRulerCellControl, so a style assigned to
	/// that property is expected to target that control.
	/// </summary>
	[StyleTypedProperty(Property = "CellStyle", StyleTargetType = typeof(DayCellControl))]
	[StyleTypedProperty(Property = "AllDayCellStyle", StyleTargetType = typeof(AllDayCellControl))]
	[StyleTypedProperty(Property = "AppointmentStyle", StyleTargetType = typeof(DayAppointmentControl))]
	[StyleTypedProperty(Property = "AllDayAppointmentStyle", StyleTargetType = typeof(AllDayAppointmentControl))]
	[StyleTypedProperty(Property = "TimeRulerCellStyle", StyleTargetType = typeof(TimeRulerCellControl))]
	public abstract class DayViewBase : SchedulerViewBase {
		public static readonly DependencyProperty ShowAllDayAppointmentStatusProperty;
		public static readonly DependencyProperty ShowAllDayAppointmentIntervalProperty;
		public static readonly DependencyProperty ShowAllDayAppointmentLocationProperty;
		public static readonly DependencyProperty ShowAllDayAppointmentDescriptionProperty;
		public static readonly DependencyProperty ShowAllDayAppointmentArrowImagesProperty;
		public static readonly DependencyProperty ShowAllDayAppointmentRecurrenceImageProperty;
		public static readonly DependencyProperty ShowAllDayAppointmentReminderImageProperty;
		public static readonly DependencyProperty AllDayAppointmentIntervalStringFormatProperty;
		public static readonly DependencyProperty AllDayAppointmentFullIntervalStringFormatProperty;
		public static readonly DependencyProperty AllDayAppointmentLeftArrowTextStringFormatProperty;
		public static readonly DependencyProperty AllDayAppointmentRightArrowTextStringFormatProperty;
		/// <summary>
		/// ActualVisibleTime is read-only from outside; only its private key below can write it,
		/// and SetActualVisibleTime is the single path that does so.
		/// </summary>
		public static readonly DependencyProperty ActualVisibleTimeProperty;
		private static readonly DependencyPropertyKey ActualVisibleTimePropertyKey;
		public static readonly DependencyProperty DateHeaderUseUpperCaseProperty;
		public static readonly DependencyProperty DateHeaderStringFormatProperty;
		public static readonly DependencyProperty DateHeaderStringFormatsProperty;
		public static readonly DependencyProperty HighlightNonworkingHoursProperty;
		public static readonly DependencyProperty ShowAllDayAreaProperty;
		public static readonly DependencyProperty ShowTimeIndicatorOverAppointmentProperty;
		public static readonly DependencyProperty ShowWorkTimeOnlyProperty;
		public static readonly DependencyProperty SnapToCellsModeProperty;
		public static readonly DependencyProperty TimeRegionSnapToCellsModeProperty;
		public static readonly DependencyProperty TimeIndicatorVisibilityProperty;
		public static readonly DependencyProperty TimeMarkerVisibilityProperty;
		public static readonly DependencyProperty CellMinHeightProperty;
		public static readonly DependencyProperty AllDayAppointmentMinHeightProperty;
		public static readonly DependencyProperty AppointmentMinHeightProperty;
		public static readonly DependencyProperty AllDaySeparatorSizeProperty;
		public static readonly DependencyProperty AllDayAreaMinHeightProperty;
		/// <summary>
		/// Unlike the other fields, this attached property is registered by hand with
		/// RegisterAttached at the end of the static constructor rather than through the
		/// registrator chain, and it is internal rather than public.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty TimeRulerAttachedBehaviorProperty;
		public static readonly DependencyProperty TimeRulersProperty;
		public static readonly DependencyProperty TimeRulersSourceProperty;
		public static readonly DependencyProperty TimeRulerTemplateProperty;
		public static readonly DependencyProperty TimeScaleProperty;
		public static readonly DependencyProperty TimeScalesProperty;
		public static readonly DependencyProperty TimeRulerSizeProperty;
		public static readonly DependencyProperty VisibleTimeProperty;
		public static readonly DependencyProperty CellStyleProperty;
		public static readonly DependencyProperty CellContentTemplateProperty;
		public static readonly DependencyProperty CellContentTemplateSelectorProperty;
		public static readonly DependencyProperty AllDayCellStyleProperty;
		public static readonly DependencyProperty AllDayCellContentTemplateProperty;
		public static readonly DependencyProperty AllDayCellContentTemplateSelectorProperty;
		public static readonly DependencyProperty AppointmentStyleProperty;
		public static readonly DependencyProperty AppointmentContentTemplateProperty;
		public static readonly DependencyProperty AppointmentContentTemplateSelectorProperty;
		public static readonly DependencyProperty AllDayAppointmentStyleProperty;
		public static readonly DependencyProperty AllDayAppointmentContentTemplateProperty;
		public static readonly DependencyProperty AllDayAppointmentContentTemplateSelectorProperty;
		public static readonly DependencyProperty TimeRulerCellStyleProperty;
		public static readonly DependencyProperty TopRowTimeProperty;
		public static readonly DependencyProperty IsHorizontalScrollSnappingEnabledProperty;
		public static readonly DependencyProperty IsHorizontalPerPixelScrollingEnabledProperty;
		public static readonly DependencyProperty IsVerticalPerPixelScrollingEnabledProperty;

		[Description("Gets or sets whether to display the status bar within appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentStatus {
			get { return (bool)GetValue(ShowAllDayAppointmentStatusProperty); }
			set { SetValue(ShowAllDayAppointmentStatusProperty, value); }
		}
		[Description("Gets or sets whether to display the start and end date and time within appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentInterval {
			get { return (bool)GetValue(ShowAllDayAppointmentIntervalProperty); }
			set { SetValue(ShowAllDayAppointmentIntervalProperty, value); }
		}
		[Description("Gets or sets whether to display the location within appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentLocation {
			get { return (bool)GetValue(ShowAllDayAppointmentLocationProperty); }
			set { SetValue(ShowAllDayAppointmentLocationProperty, value); }
		}
		[Description("Gets or sets whether to display descriptions within appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentDescription {
			get { return (bool)GetValue(ShowAllDayAppointmentDescriptionProperty); }
			set { SetValue(ShowAllDayAppointmentDescriptionProperty, value); }
		}
		[Description("Gets or sets whether to display arrows that indicate appointments that last more than one day for appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentArrowImages {
			get { return (bool)GetValue(ShowAllDayAppointmentArrowImagesProperty); }
			set { SetValue(ShowAllDayAppointmentArrowImagesProperty, value); }
		}
		[Description("Gets or sets whether to display icons that indicate recurring appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentRecurrenceImage {
			get { return (bool)GetValue(ShowAllDayAppointmentRecurrenceImageProperty); }
			set { SetValue(ShowAllDayAppointmentRecurrenceImageProperty, value); }
		}
		[Description("Gets or sets whether to display icons that indicate reminders for appointments in the all-day area. This is a dependency property.")]
		public bool ShowAllDayAppointmentReminderImage {
			get { return (bool)GetValue(ShowAllDayAppointmentReminderImageProperty); }
			set { SetValue(ShowAllDayAppointmentReminderImageProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments in the all-day area that indicate the interval of an appointment. This is a dependency property.")]
		public string AllDayAppointmentIntervalStringFormat {
			get { return (string)GetValue(AllDayAppointmentIntervalStringFormatProperty); }
			set { SetValue(AllDayAppointmentIntervalStringFormatProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments in the all-day area that indicate the full interval of an appointment. This is a dependency property")]
		public string AllDayAppointmentFullIntervalStringFormat {
			get { return (string)GetValue(AllDayAppointmentFullIntervalStringFormatProperty); }
			set { SetValue(AllDayAppointmentFullIntervalStringFormatProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments in the all-day area that do not fit in the view area. This is a dependency property.")]
		public string AllDayAppointmentLeftArrowTextStringFormat {
			get { return (string)GetValue(AllDayAppointmentLeftArrowTextStringFormatProperty); }
			set { SetValue(AllDayAppointmentLeftArrowTextStringFormatProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments in the all-day area that do not fit in the view area. This is a dependency property.")]
		public string AllDayAppointmentRightArrowTextStringFormat {
			get { return (string)GetValue(AllDayAppointmentRightArrowTextStringFormatProperty); }
			set { SetValue(AllDayAppointmentRightArrowTextStringFormatProperty, value); }
		}
		/// <summary>
		/// Holds the time-of-day range actually shown: VisibleTime normally, or ActualWorkTime when
		/// ShowWorkTimeOnly is true, as chosen by CalculateActualVisibleTime. The private setter
		/// goes through ActualVisibleTimePropertyKey.
		/// </summary>
		public TimeSpanRange ActualVisibleTime {
			get { return (TimeSpanRange)GetValue(ActualVisibleTimeProperty); }
			private set { SetValue(ActualVisibleTimePropertyKey, value); }
		}
		[Description("Specifies whether to capitalize the header text. This is a dependency property.")]
		public bool DateHeaderUseUpperCase {
			get { return (bool)GetValue(DateHeaderUseUpperCaseProperty); }
			set { SetValue(DateHeaderUseUpperCaseProperty, value); }
		}
		[Description("Specifies the format of the string displayed in date headers. This is a dependency property.")]
		public string DateHeaderStringFormat {
			get { return (string)GetValue(DateHeaderStringFormatProperty); }
			set { SetValue(DateHeaderStringFormatProperty, value); }
		}
		[Description("Specifies the formats of the string displayed in date headers. This is a dependency property.")]
		public IEnumerable<string> DateHeaderStringFormats {
			get { return (IEnumerable<string>)GetValue(DateHeaderStringFormatsProperty); }
			set { SetValue(DateHeaderStringFormatsProperty, value); }
		}
		/// <summary>
		/// A non-null single DateHeaderStringFormat overrides the list and is returned as a
		/// one-element array. Only when it is null does DateHeaderStringFormats pass through
		/// unchanged; that list's default depends on SchedulerControl.UseClassicStyle at type
		/// initialization.
		/// </summary>
		internal IEnumerable<string> ActualDateHeaderStringFormats {
			get {
				if(DateHeaderStringFormat == null)
					return DateHeaderStringFormats;
				return new string[] { DateHeaderStringFormat };
			}
		}
		[Description("Specifies whether to highlight non-working hours. This is a dependency property.")]
		public bool HighlightNonworkingHours {
			get { return (bool)GetValue(HighlightNonworkingHoursProperty); }
			set { SetValue(HighlightNonworkingHoursProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the All-Day Area is shown in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public bool ShowAllDayArea {
			get { return (bool)GetValue(ShowAllDayAreaProperty); }
			set { SetValue(ShowAllDayAreaProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Time Indicator is displayed over appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public bool ShowTimeIndicatorOverAppointment {
			get { return (bool)GetValue(ShowTimeIndicatorOverAppointmentProperty); }
			set { SetValue(ShowTimeIndicatorOverAppointmentProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the SchedulerControl should show its data only for the working hours in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public bool ShowWorkTimeOnly {
			get { return (bool)GetValue(ShowWorkTimeOnlyProperty); }
			set { SetValue(ShowWorkTimeOnlyProperty, value); }
		}
		[Description("Gets or sets the method of snapping appointments to time cells in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public SnapToCellsMode SnapToCellsMode {
			get { return (SnapToCellsMode)GetValue(SnapToCellsModeProperty); }
			set { SetValue(SnapToCellsModeProperty, value); }
		}
		[Description("")]
		public TimeRegionSnapToCellsMode TimeRegionSnapToCellsMode {
			get { return (TimeRegionSnapToCellsMode)GetValue(TimeRegionSnapToCellsModeProperty); }
			set { SetValue(TimeRegionSnapToCellsModeProperty, value); }
		}
		[Description("Gets or sets a mode that specifies how to display the Time Indicator in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public TimeIndicatorVisibility TimeIndicatorVisibility {
			get { return (TimeIndicatorVisibility)GetValue(TimeIndicatorVisibilityProperty); }
			set { SetValue(TimeIndicatorVisibilityProperty, value); }
		}
		[Description("Gets or sets the time marker's visibility for all time rulers in the view. This is a dependency property.")]
		public TimeMarkerVisibility TimeMarkerVisibility {
			get { return (TimeMarkerVisibility)GetValue(TimeMarkerVisibilityProperty); }
			set { SetValue(TimeMarkerVisibilityProperty, value); }
		}
		[Description("Gets or sets the minimum height of time cells in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public double CellMinHeight {
			get { return (double)GetValue(CellMinHeightProperty); }
			set { SetValue(CellMinHeightProperty, value); }
		}
		[Description("Gets or sets the height of all-day appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public double AllDayAppointmentMinHeight {
			get { return (double)GetValue(AllDayAppointmentMinHeightProperty); }
			set { SetValue(AllDayAppointmentMinHeightProperty, value); }
		}
		[Description("Gets or sets the minimum height of appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public double AppointmentMinHeight {
			get { return (double)GetValue(AppointmentMinHeightProperty); }
			set { SetValue(AppointmentMinHeightProperty, value); }
		}
		[Description("Gets or sets the height of a separator bar between the all-day area and the main area of the Day View, Work Week View, and Week View. This is a dependency property.")]
		public double AllDaySeparatorSize {
			get { return (double)GetValue(AllDaySeparatorSizeProperty); }
			set { SetValue(AllDaySeparatorSizeProperty, value); }
		}
		[Description("Gets or sets the minimum height of the All-Day Area. This is a dependency property.")]
		public double AllDayAreaMinHeight {
			get { return (double)GetValue(AllDayAreaMinHeightProperty); }
			set { SetValue(AllDayAreaMinHeightProperty, value); }
		}
		[Description("Gets or sets the collection of TimeRuler objects for the current view. This is a dependency property.")]
		public TimeRulerCollection TimeRulers {
			get { return (TimeRulerCollection)GetValue(TimeRulersProperty); }
			set { SetValue(TimeRulersProperty, value); }
		}
		[Description("Gets or sets the source from which time rulers are generated. This is a dependency property.")]
		public IEnumerable TimeRulersSource {
			get { return (IEnumerable)GetValue(TimeRulersSourceProperty); }
			set { SetValue(TimeRulersSourceProperty, value); }
		}
		[Description("Gets or sets a template that describes time rulers. This is a dependency property.")]
		public DataTemplate TimeRulerTemplate {
			get { return (DataTemplate)GetValue(TimeRulerTemplateProperty); }
			set { SetValue(TimeRulerTemplateProperty, value); }
		}
		[Description("Gets or sets the time interval for time slots in the scheduling area.")]
		public TimeSpan TimeScale {
			get { return (TimeSpan)GetValue(TimeScaleProperty); }
			set { SetValue(TimeScaleProperty, value); }
		}
		/// <summary>
		/// ZoomIn and ZoomOut step through this collection by index starting from the entry nearest
		/// TimeScale. The default value is null, but the constructor gives each view its own
		/// collection, and OnInitialized fills it with defaults if it is still empty.
		/// </summary>
		[Description("Gets or sets the time intervals from which end-users can choose to set the time slot interval.")]
		public TimeSpanCollection TimeScales {
			get { return (TimeSpanCollection)GetValue(TimeScalesProperty); }
			set { SetValue(TimeScalesProperty, value); }
		}
		[Description("Gets or sets the value that specifies the time ruler size. This is a dependency property.")]
		public double TimeRulerSize {
			get { return (double)GetValue(TimeRulerSizeProperty); }
			set { SetValue(TimeRulerSizeProperty, value); }
		}
		[Description("Gets or sets the time of the view's day interval for the Day View, Work Week View, and Week View. This is a dependency property.")]
		public TimeSpanRange VisibleTime {
			get { return (TimeSpanRange)GetValue(VisibleTimeProperty); }
			set { SetValue(VisibleTimeProperty, value); }
		}
		/// <summary>
		/// The registered default is nine hours, but OnAttached replaces it with the scheduler's
		/// work-time start unless the property was set explicitly. Changes are pushed to the visual
		/// data by OnTopRowTimeChanged.
		/// </summary>
		[Description("Gets or sets the time of the topmost row which is currently shown in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public TimeSpan TopRowTime {
			get { return (TimeSpan)GetValue(TopRowTimeProperty); }
			set { SetValue(TopRowTimeProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Scheduler should snap to the left-edge of the closest time cell column when scrolling completes. This is a dependency property.")]
		public bool IsHorizontalScrollSnappingEnabled {
			get { return (bool)GetValue(IsHorizontalScrollSnappingEnabledProperty); }
			set { SetValue(IsHorizontalScrollSnappingEnabledProperty, value); }
		}
		[Description("Specifies whether the horizontal scrolling is per-pixel. This is a dependency property.")]
		public bool IsHorizontalPerPixelScrollingEnabled {
			get { return (bool)GetValue(IsHorizontalPerPixelScrollingEnabledProperty); }
			set { SetValue(IsHorizontalPerPixelScrollingEnabledProperty, value); }
		}
		[Description("Specifies whether the vertical scrolling is per-pixel. This is a dependency property.")]
		public bool IsVerticalPerPixelScrollingEnabled {
			get { return (bool)GetValue(IsVerticalPerPixelScrollingEnabledProperty); }
			set { SetValue(IsVerticalPerPixelScrollingEnabledProperty, value); }
		}
		[Description("Gets or sets the style of time cells in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public Style CellStyle {
			get { return (Style)GetValue(CellStyleProperty); }
			set { SetValue(CellStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of time cells in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public DataTemplate CellContentTemplate {
			get { return (DataTemplate)GetValue(CellContentTemplateProperty); }
			set { SetValue(CellContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects a time cell content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector CellContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(CellContentTemplateSelectorProperty); }
			set { SetValue(CellContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style of all-day area cells in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public Style AllDayCellStyle {
			get { return (Style)GetValue(AllDayCellStyleProperty); }
			set { SetValue(AllDayCellStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of all-day area cells in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public DataTemplate AllDayCellContentTemplate {
			get { return (DataTemplate)GetValue(AllDayCellContentTemplateProperty); }
			set { SetValue(AllDayCellContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects an all-day cell content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector AllDayCellContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(AllDayCellContentTemplateSelectorProperty); }
			set { SetValue(AllDayCellContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style of appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public Style AppointmentStyle {
			get { return (Style)GetValue(AppointmentStyleProperty); }
			set { SetValue(AppointmentStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public DataTemplate AppointmentContentTemplate {
			get { return (DataTemplate)GetValue(AppointmentContentTemplateProperty); }
			set { SetValue(AppointmentContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects an appointment content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector AppointmentContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(AppointmentContentTemplateSelectorProperty); }
			set { SetValue(AppointmentContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style of all-day appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public Style AllDayAppointmentStyle {
			get { return (Style)GetValue(AllDayAppointmentStyleProperty); }
			set { SetValue(AllDayAppointmentStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of all-day appointments in the Day View, Work Week View, and Week View. This is a dependency property.")]
		public DataTemplate AllDayAppointmentContentTemplate {
			get { return (DataTemplate)GetValue(AllDayAppointmentContentTemplateProperty); }
			set { SetValue(AllDayAppointmentContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects an all-day appointment content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector AllDayAppointmentContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(AllDayAppointmentContentTemplateSelectorProperty); }
			set { SetValue(AllDayAppointmentContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style of the time ruler cells. This is a dependency property.")]
		public Style TimeRulerCellStyle {
			get { return (Style)GetValue(TimeRulerCellStyleProperty); }
			set { SetValue(TimeRulerCellStyleProperty, value); }
		}

		/// <summary>
		/// Registration runs once per type, before any instance exists, so every field above is
		/// assigned here. The read-only ActualVisibleTime gets both its key and its public property
		/// from RegisterReadOnly.
		/// </summary>
		static DayViewBase() {
			// The OverrideMetadata calls give the base view's appointment-detail flags day-view
			// defaults, while the all-day variants are separate properties with their own
			// defaults; for example, arrow images are off for regular appointments but on for
			// all-day ones. The four all-day format strings are validated in their change
			// callbacks and coerced through FormatHelper. Collection-valued properties such as
			// TimeRulers and TimeScales default to null here because a shared default instance
			// would be reused by every view; the constructor supplies per-instance collections
			// instead.
			DependencyPropertyRegistrator<DayViewBase>.New()
				.Register(x => x.DateHeaderUseUpperCase, out DateHeaderUseUpperCaseProperty, true, x => { x.UpdateViewControl(); })
				.Register(x => x.DateHeaderStringFormat, out DateHeaderStringFormatProperty, (string)null, x => { x.UpdateViewControl(); })
				.Register(x => x.DateHeaderStringFormats, out DateHeaderStringFormatsProperty, 
					SchedulerControl.UseClassicStyle ? DevExpress.Garsator.Scheduling.Internal.FormatHelper.DayViewDateHeaderStringFormats_Classic : DevExpress.Garsator.Scheduling.Internal.FormatHelper.DayViewDateHeaderStringFormats, 
					x => { x.UpdateViewControl(); })
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentStatusProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentIntervalProperty, false)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentLocationProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentDescriptionProperty, false)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentArrowImagesProperty, false)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentRecurrenceImageProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentReminderImageProperty, true)
				.Register(x => x.ShowAllDayAppointmentStatus, out ShowAllDayAppointmentStatusProperty, defaultValue: true)
				.Register(x => x.ShowAllDayAppointmentInterval, out ShowAllDayAppointmentIntervalProperty, defaultValue: false)
				.Register(x => x.ShowAllDayAppointmentLocation, out ShowAllDayAppointmentLocationProperty, defaultValue: true)
				.Register(x => x.ShowAllDayAppointmentDescription, out ShowAllDayAppointmentDescriptionProperty, defaultValue: false)
				.Register(x => x.ShowAllDayAppointmentArrowImages, out ShowAllDayAppointmentArrowImagesProperty, defaultValue: true)
				.Register(x => x.ShowAllDayAppointmentRecurrenceImage, out ShowAllDayAppointmentRecurrenceImageProperty, defaultValue: true)
				.Register(x => x.ShowAllDayAppointmentReminderImage, out ShowAllDayAppointmentReminderImageProperty, defaultValue: true)
				.Register(x => x.AllDayAppointmentIntervalStringFormat, out AllDayAppointmentIntervalStringFormatProperty, FormatHelper.AppointmentIntervalStringFormat, (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentIntervalStringFormat(newValue); }, (x, v) => FormatHelper.CoerceAppointmentIntervalStringFormat(v))
				.Register(x => x.AllDayAppointmentFullIntervalStringFormat, out AllDayAppointmentFullIntervalStringFormatProperty, FormatHelper.AppointmentFullIntervalStringFormat, (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentFullIntervalStringFormat(newValue); }, (x, v) => FormatHelper.CoerceAppointmentFullIntervalStringFormat(v))
				.Register(x => x.AllDayAppointmentLeftArrowTextStringFormat, out AllDayAppointmentLeftArrowTextStringFormatProperty, FormatHelper.AppointmentLeftArrowTextStringFormat, (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentLeftArrowTextStringFormat(newValue); }, (x, v) => FormatHelper.CoerceAppointmentLeftArrowTextStringFormat(v))
			.Register(x => x.AllDayAppointmentRightArrowTextStringFormat, out AllDayAppointmentRightArrowTextStringFormatProperty, FormatHelper.AppointmentRightArrowTextStringFormat, (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentRightArrowTextStringFormat(newValue); }, (x, v) => FormatHelper.CoerceAppointmentRightArrowTextStringFormat(v))
			.RegisterReadOnly(x => x.ActualVisibleTime, out ActualVisibleTimePropertyKey, out ActualVisibleTimeProperty, TimeSpanRange.Day, (x, oldValue, newValue) => { x.OnActualVisibleTimeChanged(oldValue, newValue); })
				.Register(x => x.HighlightNonworkingHours, out HighlightNonworkingHoursProperty, true, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
				.Register(x => x.ShowAllDayArea, out ShowAllDayAreaProperty, true, (x, oldValue, newValue) => { x.OnShowAllDayAreaChanged(oldValue, newValue); })
				.Register(x => x.ShowTimeIndicatorOverAppointment, out ShowTimeIndicatorOverAppointmentProperty, false)
				.Register(x => x.ShowWorkTimeOnly, out ShowWorkTimeOnlyProperty, false, (x, oldValue, newValue) => { x.OnShowWorkTimeOnlyChanged(oldValue, newValue); })
				.Register(x => x.SnapToCellsMode, out SnapToCellsModeProperty, SnapToCellsMode.Always, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
				.Register(x => x.TimeRegionSnapToCellsMode, out TimeRegionSnapToCellsModeProperty, TimeRegionSnapToCellsMode.Never, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
				.Register(x => x.TimeIndicatorVisibility, out TimeIndicatorVisibilityProperty, TimeIndicatorVisibility.TodayView, (x, oldValue, newValue) => { x.OnTimeIndicatorVisibilityChanged(oldValue, newValue); })
				.Register(x => x.TimeMarkerVisibility, out TimeMarkerVisibilityProperty, TimeMarkerVisibility.TodayView, x => { x.OnTimeMarkerVisibilityChanged(); })
				.Register(x => x.CellMinHeight, out CellMinHeightProperty, 23d, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
				.Register(x => x.AllDayAppointmentMinHeight, out AllDayAppointmentMinHeightProperty, 20d)
				.Register(x => x.AppointmentMinHeight, out AppointmentMinHeightProperty, 20d, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
				.Register(x => x.AllDaySeparatorSize, out AllDaySeparatorSizeProperty, 0d)
				.Register(x => x.AllDayAreaMinHeight, out AllDayAreaMinHeightProperty, 44d)
				.Register(x => x.TimeRulers, out TimeRulersProperty, (TimeRulerCollection)null, (x, oldValue, newValue) => { x.OnTimeRulersChanged(oldValue, newValue); }, (x, value) => x.CoerceTimeRulers(value))
				.Register(x => x.TimeRulersSource, out TimeRulersSourceProperty, null, (x, e) => { x.OnTimeRulersSourceChanged(e); })
				.Register(x => x.TimeRulerTemplate, out TimeRulerTemplateProperty, null, (x, e) => { x.OnTimeRulerTemplateChanged(e); })
				.Register(x => x.TimeScale, out TimeScaleProperty, TimeSpan.FromMinutes(30), (x, oldValue, newValue) => { x.OnTimeScaleChanged(oldValue, newValue); })
				.Register(x => x.TimeScales, out TimeScalesProperty, (TimeSpanCollection)null)
				.Register(x => x.TimeRulerSize, out TimeRulerSizeProperty, 52d)
				.Register(x => x.VisibleTime, out VisibleTimeProperty, TimeSpanRange.Day, (x, oldValue, newValue) => { x.OnVisibleTimeChanged(oldValue, newValue); })
				.Register(x => x.CellStyle, out CellStyleProperty, null)
				.Register(x => x.CellContentTemplate, out CellContentTemplateProperty, null)
				.Register(x => x.CellContentTemplateSelector, out CellContentTemplateSelectorProperty, null)
				.Register(x => x.AllDayCellStyle, out AllDayCellStyleProperty, null)
				.Register(x => x.AllDayCellContentTemplate, out AllDayCellContentTemplateProperty, null)
				.Register(x => x.AllDayCellContentTemplateSelector, out AllDayCellContentTemplateSelectorProperty, null)
				.Register(x => x.AppointmentStyle, out AppointmentStyleProperty, null)
				.Register(x => x.AppointmentContentTemplate, out AppointmentContentTemplateProperty, null)
				.Register(x => x.AppointmentContentTemplateSelector, out AppointmentContentTemplateSelectorProperty, null)
				.Register(x => x.AllDayAppointmentStyle, out AllDayAppointmentStyleProperty, null)
				.Register(x => x.AllDayAppointmentContentTemplate, out AllDayAppointmentContentTemplateProperty, null)
				.Register(x => x.AllDayAppointmentContentTemplateSelector, out AllDayAppointmentContentTemplateSelectorProperty, null)
				.Register(x => x.TimeRulerCellStyle, out TimeRulerCellStyleProperty, null)
				.Register(x => x.TopRowTime, out TopRowTimeProperty, TimeSpan.FromHours(9), (x, oldValue, newValue) => { x.OnTopRowTimeChanged(oldValue, newValue); })
				.Register(x => x.IsHorizontalScrollSnappingEnabled, out IsHorizontalScrollSnappingEnabledProperty, false)
				.Register(x => x.IsHorizontalPerPixelScrollingEnabled, out IsHorizontalPerPixelScrollingEnabledProperty, true)
				.Register(x => x.IsVerticalPerPixelScrollingEnabled, out IsVerticalPerPixelScrollingEnabledProperty, true);

			// Stores the items-generation behavior that OnTimeRulersSourceChanged and
			// OnTimeRulerTemplateChanged use to build TimeRuler objects from TimeRulersSource and
			// TimeRulerTemplate.
			TimeRulerAttachedBehaviorProperty = DependencyProperty.RegisterAttached("TimeRulerAttachedBehavior", typeof(ItemsAttachedBehaviorCore<DayViewBase, TimeRuler>), typeof(DayViewBase));
		}
		/// <summary>
		/// While RecreateVisualData runs SetTopRowTime inside this lock, OnTopRowTimeChanged does
		/// nothing. As a result, a TopRowTime change raised during that step neither calls
		/// SetTopRowTime a second time nor queues a more-buttons update.
		/// </summary>
		readonly DevExpress.Garsator.Core.Locker topRowTimeLocker = new DevExpress.Garsator.Core.Locker();
		/// <summary>
		/// Filled by CalculateWorkTimes only when Scheduler.IsCustomWorkTime is true.
		/// ActualWorkTime reads its TotalRange and TryGetWorkTimes reads its FindRanges, so both
		/// see stale data until UpdateInnerVisibleWorkTimeCore has run for the current intervals
		/// and resources.
		/// </summary>
		readonly CustomDayWorkTimesCache customWorkTimesCache = new CustomDayWorkTimesCache();
		/// <summary>
		/// True only for the duration of AssignTimeRulers, so that CoerceTimeRulers and
		/// OnTimeRulersChanged pass the new collection through untouched.
		/// </summary>
		bool suppressTimeRulersChangeHandler;
		/// <summary>
		/// Gives each view its own TimeRulers and TimeScales collections instead of the null
		/// registered defaults. SetCurrentValue changes the effective value without replacing its
		/// value source, so styles or bindings can still supply other collections later. The
		/// TimeRulers assignment here goes through coercion and the change handler, because the
		/// suppress flag is false.
		/// </summary>
		protected DayViewBase() {
			// Created first and kept for the view's lifetime as a readonly field; later updates
			// pass new contents to its TransformTo instead of replacing the instance.
			this.innerActualVisibleIntervals = new TimeIntervalCollection();
			SetCurrentValue(TimeRulersProperty, new TimeRulerCollection());
			SetCurrentValue(TimeScalesProperty, new TimeSpanCollection());
		}

		/// <summary>
		/// Replaces the TimeRulers collection while skipping the coercion and change handling that
		/// SchedulerComponentHelper would otherwise apply. The flag is cleared again right after
		/// the single SetCurrentValue call.
		/// </summary>
		internal void AssignTimeRulers(TimeRulerCollection value) {
			this.suppressTimeRulersChangeHandler = true;
			SetCurrentValue(TimeRulersProperty, value);
			this.suppressTimeRulersChangeHandler = false;
		}
		/// <summary>
		/// Outside AssignTimeRulers, the incoming collection is handed to
		/// SchedulerComponentHelper.CoerceProperty with this view as owner, and its result becomes
		/// the stored value.
		/// </summary>
		TimeRulerCollection CoerceTimeRulers(TimeRulerCollection value) {
			if(this.suppressTimeRulersChangeHandler) return value;
			return SchedulerComponentHelper.CoerceProperty(this, value);
		}
		/// <summary>
		/// Outside AssignTimeRulers, both old and new collections go to
		/// SchedulerComponentHelper.OnPropertyChanged with this view as owner.
		/// </summary>
		void OnTimeRulersChanged(TimeRulerCollection oldValue, TimeRulerCollection newValue) {
			if(this.suppressTimeRulersChangeHandler) return;
			SchedulerComponentHelper.OnPropertyChanged(this, oldValue, newValue);
		}
		/// <summary>
		/// Casts VisualData to DayViewVisualDataBase and asks it for the bottom row, so it requires
		/// that RecreateVisualData has already produced the visual data; before that VisualData is
		/// not a day-view object.
		/// </summary>
		internal TimeSpan BottomRowTime {
			get { return ((DayViewVisualDataBase)VisualData).CalcBottomRowTime(); }
		}
		protected override bool IsRightCellContextMenuPlacementMode { get { return false; } }
		/// <summary>
		/// Resolves the work-time range in three cases. With no Scheduler it is the registered
		/// default of SchedulerControl.WorkTimeProperty. With custom work time it is the cache's
		/// TotalRange across the cached days and resources. Otherwise it is the scheduler's single
		/// WorkTime.
		/// </summary>
		internal override TimeSpanRange ActualWorkTime {
			get {
				if(Scheduler == null) return (TimeSpanRange)SchedulerControl.WorkTimeProperty.DefaultMetadata.DefaultValue;
				if(Scheduler.IsCustomWorkTime)
					return customWorkTimesCache.TotalRange;
				else
					return Scheduler.WorkTime;
			}
		}
		readonly TimeIntervalCollection innerActualVisibleIntervals;
		internal override TimeIntervalCollection InnerActualVisibleIntervals { get { return this.innerActualVisibleIntervals; } }
		/// <summary>
		/// Widens an interval to whole TimeScale slots. The start is floored on a grid whose origin
		/// is the start day plus ActualVisibleTime.Start, and the end is ceiled on a grid anchored
		/// at visibleStart. For example, with a 30-minute scale and a visible start of 0:00, 10:10
		/// to 10:50 becomes 10:00 to 11:00.
		/// </summary>
		public override DateTimeRange RoundSelectedInterval(DateTimeRange interval) {
			TimeSpan visibleStart = ActualVisibleTime.Start;
			DateTime intervalStart = interval.Start.Date.Add(visibleStart);
			DateTime startDateTime = interval.Start;
			// When the start is unset but the end is known, the end minus one tick is floored
			// instead. An end of exactly 11:00 then rounds the start to 10:30 rather than 11:00,
			// so the result still covers one slot.
			if(interval.Start == DateTime.MinValue && interval.End != DateTime.MinValue)
				startDateTime = interval.End.AddTicks(-1);
			DateTime roundedStartTime = DevExpress.XtraScheduler.Native.DateTimeHelper.Floor(startDateTime, TimeScale, intervalStart);
			DateTime roundedEndTime = DevExpress.XtraScheduler.Native.DateTimeHelper.Ceil(interval.End, TimeScale, visibleStart);
			return new DateTimeRange(roundedStartTime, roundedEndTime);
		}
		/// <summary>
		/// Scrolls resources so the given one is inside the page. A ResourcesPerPage of zero means
		/// the page holds all visible resources. If the resource is left of the first visible one,
		/// it becomes first. If it lies at or past the floored page end, it becomes last: with
		/// first 2, three per page and index 6, floor(5) &lt;= 6, so first becomes 6 - 3 + 1 = 4,
		/// showing 4 to 6.
		/// </summary>
		public override void EnsureResourceVisible(ResourceItem resource) {
			double index = VisibleResources.IndexOf(resource);
			double resPerPage = ResourcesPerPage == 0 ? VisibleResources.Count : ResourcesPerPage;
			if(FirstVisibleResourceIndex > index)
				FirstVisibleResourceIndex = index;
			else if(Math.Floor(FirstVisibleResourceIndex + resPerPage) <= (int)index) {
				FirstVisibleResourceIndex = index - resPerPage + 1;
			}
		}
		/// <summary>
		/// Moves TimeScale one entry toward the end of TimeScales, starting from the entry nearest
		/// the current value. Nothing happens when no nearest index is found (a negative index) or
		/// the current entry is already the last.
		/// </summary>
		public override void ZoomIn() {
			int currentSlotIndex = TimeScales.FindNearestTimeSpanIndex(TimeScale);
			if(!CanZoomInCore(currentSlotIndex))
				return;
			TimeScale = TimeScales[currentSlotIndex + 1];
		}
		/// <summary>
		/// Mirror of ZoomIn: moves one entry toward the start of TimeScales, and does nothing at
		/// index zero or when no nearest index is found.
		/// </summary>
		public override void ZoomOut() {
			int currentSlotIndex = TimeScales.FindNearestTimeSpanIndex(TimeScale);
			if(!CanZoomOutCore(currentSlotIndex))
				return;
			TimeScale = TimeScales[currentSlotIndex - 1];
		}
		/// <summary>
		/// Both checks repeat the same nearest-index lookup as ZoomIn and ZoomOut, so a command's
		/// enabled state matches what the zoom call will do.
		/// </summary>
		internal override bool CanZoomIn() {
			return CanZoomInCore(TimeScales.FindNearestTimeSpanIndex(TimeScale));
		}
		internal override bool CanZoomOut() {
			return CanZoomOutCore(TimeScales.FindNearestTimeSpanIndex(TimeScale));
		}
		/// <summary>
		/// A fresh selection manager is built for every move, so no selection state is kept on the
		/// view between calls; the manager reads the current scheduler and view each time.
		/// </summary>
		internal override void MoveSelection(SelectionAction direction, bool continueSelection) {
			DayViewCellSelectionManager cellManager = new DayViewCellSelectionManager(Scheduler, this);
			cellManager.MoveSelection(direction, continueSelection);
		}
		/// <summary>
		/// Does nothing until a Scheduler is attached. The new object is fully built (cell
		/// containers created, cells invalidated) before it is published in VisualData. The top row
		/// is positioned last, inside topRowTimeLocker, so the TopRowTime change handler does not
		/// run a second positioning pass during this step.
		/// </summary>
		internal override void RecreateVisualData() {
			if(Scheduler == null)
				return;
			DayViewVisualDataBase visualData = CreateVisualData();
			visualData.CreateCellContainers();
			visualData.InvalidateCells();
			VisualData = visualData;
			topRowTimeLocker.DoLockedAction(() => visualData.SetTopRowTime());
		}
		/// <summary>
		/// Date grouping gets the group-by-date layout; every other ActualGroupType value falls
		/// through to the group-by-resource layout.
		/// </summary>
		DayViewVisualDataBase CreateVisualData() {
			if(Scheduler.ActualGroupType == SchedulerGroupType.Date)
				return new DayViewGroupByDateVisualData(this);
			else
				return new DayViewGroupByResourceVisualData(this);
		}
		/// <summary>
		/// The base time scale is a fixed scale of the current TimeScale, so it changes whenever
		/// ZoomIn, ZoomOut or a direct assignment changes TimeScale.
		/// </summary>
		internal override ITimeScale GetBaseTimeScale() {
			return new FixedTimeScale(TimeScale);
		}
		/// <summary>
		/// Runs through the scheduler's action queue as an immediate action. When the appointment
		/// does not overlap the actual visible span (touching bounds do not count), Scheduler.Start
		/// first jumps to the appointment's start date. The visual data then scrolls the
		/// appointment's range into view.
		/// </summary>
		internal override void MakeAppointmentVisible(AppointmentItem appointment) {
			Scheduler.ActionQueue.Immediate(() => {
				if(!InnerActualVisibleIntervals.Interval.IntersectsWithExcludingBoundsEx(DateTimeRangeHelper.ToTimeInterval(appointment)))
					Scheduler.Start = appointment.Start.Date;
				((DayViewVisualDataBase)VisualData).EnsureIntervalVisible(new DateTimeRange(appointment.Start, appointment.End));
			});
		}
		/// <summary>
		/// Builds a one-slot selection at the start of the visible range, moved forward to that
		/// day's work start when the range begins earlier, then floored to TimeScale. With a
		/// visible start of 0:00, work from 8:00 and a 30-minute scale, the result is 8:00 to 8:30.
		/// A visible start of 9:10 gives 9:00 to 9:30 instead.
		/// </summary>
		internal override DateTimeRange CreateDefaultSelectedInterval() {
			DateTime visibleStart = GetVisibleRange().Start;
			DateTime workHoursStart = visibleStart.Date + ActualWorkTime.Start;
			if(visibleStart < workHoursStart)
				visibleStart = workHoursStart;
			visibleStart = DevExpress.XtraScheduler.Native.DateTimeHelper.Floor(visibleStart, TimeScale);
			return new DateTimeRange(visibleStart, visibleStart.Add(TimeScale));
		}
		/// <summary>
		/// Returns a list because custom work time can hold several ranges for one interval and
		/// resource, taken from the cache. Without a Scheduler the list holds the registered
		/// default work time. Otherwise it holds the single work time for the interval's start day,
		/// given the scheduler's work days.
		/// </summary>
		internal List<TimeSpanRange> TryGetWorkTimes(DateTimeRange interval, ResourceItem resource) {
			if(Scheduler == null)
				return new List<TimeSpanRange>() { (TimeSpanRange)SchedulerControl.WorkTimeProperty.DefaultMetadata.DefaultValue };
			if(Scheduler.IsCustomWorkTime)
				return customWorkTimesCache.FindRanges(interval, resource);
			else
				return new List<TimeSpanRange>() { GetActualWorkTime(interval.Start, Scheduler.WorkDays) };
		} 
		/// <summary>
		/// Clips a selection to what the view shows. A whole-day selection (both ends at midnight)
		/// with the all-day area on is first intersected with the full visible date span and
		/// returned if that result is non-empty and still whole-day. Otherwise the selection is
		/// intersected with each time-clipped day interval and the non-empty pieces are merged with
		/// Union. The result stays DateTimeRange.Empty when nothing overlaps.
		/// </summary>
		internal override DateTimeRange IntersectWithVisibleIntervals(DateTimeRange selection) {
			if(ShowAllDayArea && selection.Start == selection.Start.Date && selection.End == selection.End.Date) {
				DateTimeRange intersect = DateTimeRangeHelper.ToDateTimeRange(Scheduler.InnerVisibleIntervals.Interval).Intersect(selection, true);
				if(intersect != DateTimeRange.Empty && intersect.Start == intersect.Start.Date && intersect.End == intersect.End.Date) {
					return intersect;
				}
			}
			// This path also handles whole-day selections whose date-span intersection was empty
			// or not day-aligned.
			DateTimeRange result = DateTimeRange.Empty;
			foreach(var item in InnerActualVisibleIntervals) {
				var intervalRange = DateTimeRangeHelper.ToDateTimeRange(item);
				var intersect = intervalRange.Intersect(selection, true);
				if(!intersect.IsEmpty) {
					if(result.IsEmpty)
						result = intersect;
					else
						result = result.Union(intervalRange.Intersect(selection, true));
				}
			}
			return result;
		}
		/// <summary>
		/// The base cell placement is tried first; the time ruler is consulted only when the base
		/// call returns false.
		/// </summary>
		protected override bool SetContextMenuPlacementTargetFromCell() {
			return base.SetContextMenuPlacementTargetFromCell() || SetTimeRulerContextMenu();
		}
		/// <summary>
		/// Searches the scheduler's root visual tree for a focused time ruler cell. When one is
		/// found, it enables both cell and time ruler context menus and uses that cell as the
		/// placement target; otherwise it reports false and changes nothing.
		/// </summary>
		bool SetTimeRulerContextMenu() {
			FrameworkElement element = LayoutHelper.FindElement(Scheduler.schedulerRoot, e => ContextMenuTimeRulerPredicate(e));
			if(element == null)
				return false;
			AllowContextMenu(ContextMenuType.CellContextMenu, ContextMenuType.TimeRulerContextMenu);
			SetContextMenuPlacementTargetCore(element);
			return true;
		}
		/// <summary>
		/// Only a TimeRulerCellControl that currently has keyboard focus matches; any other element
		/// is rejected by the type test before the cast.
		/// </summary>
		bool ContextMenuTimeRulerPredicate(FrameworkElement element) {
			if(!(element is TimeRulerCellControl))
				return false;
			TimeRulerCellControl control = (TimeRulerCellControl)element;
			return control != null && control.IsFocused;
		}
		/// <summary>
		/// The base update always runs. The day-specific clipping then runs only while the view is
		/// attached and active, so an inactive view keeps its previous actual intervals.
		/// </summary>
		internal override void UpdateVisibleIntervals(TimeIntervalCollection visibleIntervals) {
			base.UpdateVisibleIntervals(visibleIntervals);
			if(Scheduler == null || !IsActive)
				return;
			// Each visible day is clipped to work time or to VisibleTime. For example, with days
			// Monday and Tuesday and work from 8:00 to 17:00 under ShowWorkTimeOnly, the actual
			// intervals become Monday 8:00 to 17:00 and Tuesday 8:00 to 17:00.
			TimeIntervalCollection actualIntervals = CreateActualIntervals(ShowWorkTimeOnly ? ActualWorkTime : VisibleTime, visibleIntervals);
			innerActualVisibleIntervals.TransformTo(actualIntervals);
		}
		/// <summary>
		/// The custom work-time cache is refreshed first because CalculateActualVisibleTime may
		/// read ActualWorkTime, which takes the cache's TotalRange when custom work time is on.
		/// </summary>
		internal override void UpdateInnerVisibleWorkTime(TimeIntervalCollection visibleIntervals) {
			if(Scheduler == null || !IsActive)
				return;
			UpdateInnerVisibleWorkTimeCore(visibleIntervals, Scheduler.VisibleResources);
			SetActualVisibleTime(CalculateActualVisibleTime());
		}
		/// <summary>
		/// The only writer of ActualVisibleTime. Its change callback then runs an interval update
		/// and queues an ActiveViewChanged apply.
		/// </summary>
		protected void SetActualVisibleTime(TimeSpanRange value) {
			ActualVisibleTime = value;
		}
		/// <summary>
		/// After visible resources change, only work-time-only mode needs re-clipping, since the
		/// work time used for clipping is the only part that can depend on the visible resources.
		/// It reuses ActualWorkTime as currently held, without refreshing the cache here.
		/// </summary>
		internal override void UpdateVisibleIntervalsAfterUpdateVisibleResources(TimeIntervalCollection visibleIntervals) {
			if(!IsActive || !ShowWorkTimeOnly)
				return;
			TimeIntervalCollection actualIntervals = CreateActualIntervals(ActualWorkTime, visibleIntervals);
			innerActualVisibleIntervals.TransformTo(actualIntervals);
		}
		/// <summary>
		/// Subscribes to the scheduler's work-time changes for as long as the view is attached.
		/// TopRowTime follows the scheduler's work start only when it was not set explicitly, and
		/// SetCurrentValue still lets a later local value or binding take over.
		/// </summary>
		protected override void OnAttached() {
			base.OnAttached();
			Scheduler.WorkTimeChanged += new EventHandler(OnWorkTimeChanged);
			if(!DayViewSettingsSyncHelper.IsPropertySet(this, TopRowTimeProperty))
				SetCurrentValue(TopRowTimeProperty, Scheduler.WorkTime.Start);
		}
		/// <summary>
		/// Unsubscribes before the base detaching runs, while Scheduler is still reachable. A new
		/// delegate instance removes the earlier one because delegates compare equal by target and
		/// method.
		/// </summary>
		protected override void OnDetaching() {
			Scheduler.WorkTimeChanged -= new EventHandler(OnWorkTimeChanged);
			base.OnDetaching();
		}
		/// <summary>
		/// Defaults are added only to empty collections, so rulers or scales supplied in markup
		/// before initialization completes are kept as given.
		/// </summary>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			if (TimeRulers.Count == 0)
				TimeRulers.InitializeDefault();
			if (TimeScales.Count == 0)
				TimeScales.InitializeDefault();
		}
		/// <summary>
		/// Day views track their inner visible intervals as a DayIntervalCollection.
		/// </summary>
		protected override TimeIntervalCollection CreateInnerVisibleIntervals() {
			return new DayIntervalCollection();
		}
		/// <summary>
		/// Same choice as described for ActualVisibleTime; every recalculation path goes through
		/// here so that the two sources stay mutually exclusive.
		/// </summary>
		TimeSpanRange CalculateActualVisibleTime() {
			if(!ShowWorkTimeOnly)
				return VisibleTime;
			else
				return ActualWorkTime;
		}
		/// <summary>
		/// Clips each visible day to a time-of-day range on clones, leaving the input collection
		/// untouched. A day starting at midnight with a visible time of 8:00 to 20:00 becomes 8:00
		/// to 20:00 of that day.
		/// </summary>
		TimeIntervalCollection CreateActualIntervals(TimeSpanRange visibleTime, TimeIntervalCollection visibleIntervals) {
			TimeIntervalCollection result = new TimeIntervalCollection();
			foreach (TimeInterval interval in visibleIntervals) {
				TimeInterval clonedInterval = interval.Clone(true);
				DateTime start = clonedInterval.Start + visibleTime.Start;
				// The end offset is capped at the distance to DateTime.MaxValue, because adding a
				// TimeSpan past that value throws ArgumentOutOfRangeException; on the last
				// representable day the interval ends at MaxValue instead.
				TimeSpan diff = DateTime.MaxValue - clonedInterval.Start;
				TimeSpan timeToEvent = diff < visibleTime.End ? diff : visibleTime.End;
				DateTime end = clonedInterval.Start + timeToEvent;
				clonedInterval.Start = start;
				clonedInterval.End = end;
				result.Add(clonedInterval);
			}
			return result;
		}
		/// <summary>
		/// Only custom work time has per-day data to refresh; with the scheduler's single WorkTime
		/// there is nothing to cache.
		/// </summary>
		void UpdateInnerVisibleWorkTimeCore(TimeIntervalCollection visibleIntervals, IList<ResourceItem> visibleResources) {
			if(Scheduler.IsCustomWorkTime)
				CalculateWorkTimes(customWorkTimesCache, visibleIntervals, visibleResources);
		}
		/// <summary>
		/// With four scales, index 3 cannot zoom in while indices 0 to 2 can; a negative index,
		/// meaning no nearest entry, never can.
		/// </summary>
		bool CanZoomInCore(int currentSlotIndex) {
			if(currentSlotIndex < 0)
				return false;
			return currentSlotIndex + 1 < TimeScales.Count;
		}
		/// <summary>
		/// With four scales, index 0 cannot zoom out while indices 1 to 3 can; a negative index
		/// never can.
		/// </summary>
		bool CanZoomOutCore(int currentSlotIndex) {
			if(currentSlotIndex < 0)
				return false;
			return currentSlotIndex - 1 >= 0;
		}
		/// <summary>
		/// A VisibleTime change only matters through ActualVisibleTime, whose own callback updates
		/// intervals; in work-time-only mode the recalculated value may not change at all.
		/// </summary>
		void OnVisibleTimeChanged(TimeSpanRange oldValue, TimeSpanRange newValue) {
			SetActualVisibleTime(CalculateActualVisibleTime());
		}
		/// <summary>
		/// Ignored until visual data exists. Otherwise the new top row is applied to the visual
		/// data and a more-buttons update is queued, unless RecreateVisualData currently holds the
		/// lock and is positioning the top row itself.
		/// </summary>
		void OnTopRowTimeChanged(TimeSpan oldValue, TimeSpan newValue) {
			if(VisualData == null) return;
			topRowTimeLocker.DoLockedActionIfNotLocked(() => {
				((DayViewVisualDataBase)VisualData).SetTopRowTime();
				QueueOrRunApplyChanges(SchedulerChangeActions.UpdateMoreButtons);
			});
		}
		/// <summary>
		/// Refreshes the custom work-time cache for the scheduler's current intervals and resources
		/// before recomputing ActualVisibleTime, so that work-time-only mode reads the new
		/// TotalRange.
		/// </summary>
		void OnWorkTimeChanged(object sender, EventArgs e) {
			if(Scheduler != null)
				UpdateInnerVisibleWorkTimeCore(Scheduler.InnerVisibleIntervals, Scheduler.VisibleResources);
			SetActualVisibleTime(CalculateActualVisibleTime());
		}
		/// <summary>
		/// Switching the mode swaps the source between VisibleTime and ActualWorkTime; the
		/// resulting ActualVisibleTime change drives the interval update.
		/// </summary>
		void OnShowWorkTimeOnlyChanged(bool oldValue, bool newValue) {
			SetActualVisibleTime(CalculateActualVisibleTime());
		}
		/// <summary>
		/// The visible intervals are recalculated first, so the ActiveViewChanged apply queued next
		/// works with intervals clipped to the new time range.
		/// </summary>
		void OnActualVisibleTimeChanged(TimeSpanRange oldValue, TimeSpanRange newValue) {
			Update(UpdateActions.UpdateIntervals);
			QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
		}
		void OnShowAllDayAreaChanged(bool oldValue, bool newValue) {
			QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
		}
		void OnTimeScaleChanged(TimeSpan oldValue, TimeSpan newValue) {
			QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
		}
		/// <summary>
		/// Hands the change to the items behavior. The behavior fills the view's own TimeRulers
		/// collection, creating a new TimeRuler per source item, applies TimeRulerTemplate, and
		/// keeps its state in TimeRulerAttachedBehaviorProperty.
		/// </summary>
		void OnTimeRulersSourceChanged(DependencyPropertyChangedEventArgs e) {
			ItemsAttachedBehaviorCore<DayViewBase, TimeRuler>.OnItemsSourcePropertyChanged(this, e, TimeRulerAttachedBehaviorProperty, TimeRulerTemplateProperty, null, null,
				owner => TimeRulers,	
				owner => new TimeRuler());
		}
		/// <summary>
		/// Lets the same items behavior react to a new generator template, using the state it keeps
		/// in TimeRulerAttachedBehaviorProperty.
		/// </summary>
		void OnTimeRulerTemplateChanged(DependencyPropertyChangedEventArgs e) {
			ItemsAttachedBehaviorCore<DayViewBase, TimeRuler>.OnItemsGeneratorTemplatePropertyChanged(this, e, TimeRulerAttachedBehaviorProperty);
		}
		/// <summary>
		/// Before RecreateVisualData has produced visual data, the change is only stored and no
		/// indicator update runs.
		/// </summary>
		void OnTimeIndicatorVisibilityChanged(TimeIndicatorVisibility oldValue, TimeIndicatorVisibility newValue) {
			if(VisualData != null)
				((DayViewVisualDataBase)VisualData).UpdateTimeIndicators();
		}
		/// <summary>
		/// Like the indicator handler, this is skipped while VisualData is null; otherwise the
		/// visual data recalculates marker visibility for the rulers.
		/// </summary>
		void OnTimeMarkerVisibilityChanged() {
			if(VisualData != null)
				((DayViewVisualDataBase)VisualData).RecalcTimeMarkerVisibility();
		}
	}
}
