/*
 * Holds the dependency properties shared by the day and all-day group panels: cell layout counts,
 * styles for the appointment and drag-appointment containers, deferred appointment rendering,
 * separators, an appointment opacity animation and time indicator settings. All fourteen are
 * registered in the static constructor without change callbacks, so this class reacts to none of
 * them itself. Their values reach other code only by reading the properties or binding to them.
 * The class is abstract and adds no instance state.
 */
using System.Windows;
using System.Windows.Media.Animation;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class DayGroupPanelBase : GroupPanelBase {
		public static readonly DependencyProperty CellContainersPerPageProperty;
		public static readonly DependencyProperty CellContainersPerGroupProperty;
		public static readonly DependencyProperty CellsCountProperty;
		public static readonly DependencyProperty AppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty AppointmentsDeferredRenderingProperty;
		public static readonly DependencyProperty AppointmentsDeferredRenderingRangeProperty;
		public static readonly DependencyProperty ShowSeparatorsProperty;
		public static readonly DependencyProperty SeparatorTemplateProperty;
		public static readonly DependencyProperty IsAppointmentsOpacityAnimationEnabledProperty;
		public static readonly DependencyProperty AppointmentsOpacityAnimationProperty;
		public static readonly DependencyProperty ShowTimeIndicatorProperty;
		public static readonly DependencyProperty ShowTimeIndicatorOverAppointmentProperty;
		public static readonly DependencyProperty TimeIndicatorPositionProperty;
		/// <summary>
		/// Typed as double, while CellContainersPerGroup is an int. The typed setter converts for
		/// callers, but a direct SetValue with a boxed int is rejected because the value type must
		/// match the registered type.
		/// </summary>
		public double CellContainersPerPage {
			get { return (double)GetValue(CellContainersPerPageProperty); }
			set { SetValue(CellContainersPerPageProperty, value); }
		}
		public int CellContainersPerGroup {
			get { return (int)GetValue(CellContainersPerGroupProperty); }
			set { SetValue(CellContainersPerGroupProperty, value); }
		}
		public double CellsCount {
			get { return (double)GetValue(CellsCountProperty); }
			set { SetValue(CellsCountProperty, value); }
		}
		public Style AppointmentsContainerStyle {
			get { return (Style)GetValue(AppointmentsContainerStyleProperty); }
			set { SetValue(AppointmentsContainerStyleProperty, value); }
		}
		public Style DragAppointmentsContainerStyle {
			get { return (Style)GetValue(DragAppointmentsContainerStyleProperty); }
			set { SetValue(DragAppointmentsContainerStyleProperty, value); }
		}
		/// <summary>
		/// The flag and AppointmentsDeferredRenderingRange are stored independently; this class
		/// neither checks the range nor links it to the flag.
		/// </summary>
		public bool AppointmentsDeferredRendering {
			get { return (bool)GetValue(AppointmentsDeferredRenderingProperty); }
			set { SetValue(AppointmentsDeferredRenderingProperty, value); }
		}
		public int AppointmentsDeferredRenderingRange {
			get { return (int)GetValue(AppointmentsDeferredRenderingRangeProperty); }
			set { SetValue(AppointmentsDeferredRenderingRangeProperty, value); }
		}
		public bool ShowSeparators {
			get { return (bool)GetValue(ShowSeparatorsProperty); }
			set { SetValue(ShowSeparatorsProperty, value); }
		}
		public DataTemplate SeparatorTemplate {
			get { return (DataTemplate)GetValue(SeparatorTemplateProperty); }
			set { SetValue(SeparatorTemplateProperty, value); }
		}
		public bool IsAppointmentsOpacityAnimationEnabled {
			get { return (bool)GetValue(IsAppointmentsOpacityAnimationEnabledProperty); }
			set { SetValue(IsAppointmentsOpacityAnimationEnabledProperty, value); }
		}
		public System.Windows.Media.Animation.DoubleAnimation AppointmentsOpacityAnimation {
			get { return (System.Windows.Media.Animation.DoubleAnimation)GetValue(AppointmentsOpacityAnimationProperty); }
			set { SetValue(AppointmentsOpacityAnimationProperty, value); }
		}
		/// <summary>
		/// The default comes from DefaultValues here, but DayGroupPanel overrides it to false for
		/// its own instances.
		/// </summary>
		public bool ShowTimeIndicator {
			get { return (bool)GetValue(ShowTimeIndicatorProperty); }
			set { SetValue(ShowTimeIndicatorProperty, value); }
		}
		public bool ShowTimeIndicatorOverAppointment {
			get { return (bool)GetValue(ShowTimeIndicatorOverAppointmentProperty); }
			set { SetValue(ShowTimeIndicatorOverAppointmentProperty, value); }
		}
		public double TimeIndicatorPosition {
			get { return (double)GetValue(TimeIndicatorPositionProperty); }
			set { SetValue(TimeIndicatorPositionProperty, value); }
		}
		/// <summary>
		/// Each Register call creates a property owned by this type with the given default and
		/// writes it to the out field. Defaults come from DefaultValues.DayGroupPanel and must
		/// match each property's type, or type initialization fails on first use.
		/// </summary>
		static DayGroupPanelBase() {
			// Subclasses that override metadata of these fields, as DayGroupPanel does for
			// ShowTimeIndicatorProperty, read them from their own static constructors. Reading a
			// static field of this class first runs this constructor, so the fields are set by
			// then.
			DependencyPropertyRegistrator<DayGroupPanelBase>.New()
				.Register(x => x.CellContainersPerPage, out CellContainersPerPageProperty, DefaultValues.DayGroupPanel.CellContainersPerPage)
				.Register(x => x.CellContainersPerGroup, out CellContainersPerGroupProperty, DefaultValues.DayGroupPanel.CellContainersPerGroup)
				.Register(x => x.CellsCount, out CellsCountProperty, DefaultValues.DayGroupPanel.CellsCount)
				.Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, null)
				.Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, null)
				.Register(x => x.AppointmentsDeferredRendering, out AppointmentsDeferredRenderingProperty, DefaultValues.DayGroupPanel.AppointmentsDeferredRendering)
				.Register(x => x.AppointmentsDeferredRenderingRange, out AppointmentsDeferredRenderingRangeProperty, DefaultValues.DayGroupPanel.AppointmentsDeferredRenderingRange)
				.Register(x => x.ShowSeparators, out ShowSeparatorsProperty, DefaultValues.DayGroupPanel.ShowSeparators)
				.Register(x => x.SeparatorTemplate, out SeparatorTemplateProperty, null)
				.Register(x => x.IsAppointmentsOpacityAnimationEnabled, out IsAppointmentsOpacityAnimationEnabledProperty, DefaultValues.DayGroupPanel.IsAppointmentsOpacityAnimationEnabled)
				.Register(x => x.AppointmentsOpacityAnimation, out AppointmentsOpacityAnimationProperty, null)
				.Register(x => x.ShowTimeIndicator, out ShowTimeIndicatorProperty, DefaultValues.DayGroupPanel.ShowTimeIndicator)
				.Register(x => x.ShowTimeIndicatorOverAppointment, out ShowTimeIndicatorOverAppointmentProperty, DefaultValues.DayGroupPanel.ShowTimeIndicatorOverAppointment)
				.Register(x => x.TimeIndicatorPosition, out TimeIndicatorPositionProperty, DefaultValues.DayGroupPanel.TimeIndicatorPosition);
		}
 /// <summary>
 /// Protected and empty: instances come only from derived panels.
 /// </summary>
 protected DayGroupPanelBase() { }
	}
}
