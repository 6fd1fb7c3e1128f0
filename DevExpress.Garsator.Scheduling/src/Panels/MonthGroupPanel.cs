/*
 * Month-view group panel that derives directly from GroupPanelBase rather than from the day panel
 * base. It therefore registers its own copies of the cell-container, cell count, container style,
 * deferred rendering and opacity animation properties, with defaults from
 * DefaultValues.MonthGroupPanel. Its cells, appointments and drag-appointments template parts are
 * exposed to internal code by name. No property has a change callback, so values reach other code
 * only through reads and bindings.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class MonthGroupPanel : GroupPanelBase {
		/// <summary>
		/// These fields are owned by MonthGroupPanel, so they are distinct from the like-named
		/// properties of DayGroupPanelBase. A style setter or code that uses
		/// DayGroupPanelBase.CellsCountProperty, for example, does not affect a month panel.
		/// </summary>
		public static readonly DependencyProperty CellContainersProperty;
		/// <summary>
		/// Unlike the day panels, this class has no CellContainersPerGroup, separator or time
		/// indicator setting.
		/// </summary>
		public static readonly DependencyProperty CellContainersPerPageProperty;
		public static readonly DependencyProperty CellsCountProperty;
		public static readonly DependencyProperty AppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty AppointmentsDeferredRenderingProperty;
		public static readonly DependencyProperty AppointmentsDeferredRenderingRangeProperty;
		public static readonly DependencyProperty IsAppointmentsOpacityAnimationEnabledProperty;
		public static readonly DependencyProperty AppointmentsOpacityAnimationProperty;
		public IEnumerable<ICellContainerViewModel> CellContainers {
			get { return (IEnumerable<ICellContainerViewModel>)GetValue(CellContainersProperty); }
			set { SetValue(CellContainersProperty, value); }
		}
		public double CellContainersPerPage {
			get { return (double)GetValue(CellContainersPerPageProperty); }
			set { SetValue(CellContainersPerPageProperty, value); }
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
		public bool AppointmentsDeferredRendering {
			get { return (bool)GetValue(AppointmentsDeferredRenderingProperty); }
			set { SetValue(AppointmentsDeferredRenderingProperty, value); }
		}
		public int AppointmentsDeferredRenderingRange {
			get { return (int)GetValue(AppointmentsDeferredRenderingRangeProperty); }
			set { SetValue(AppointmentsDeferredRenderingRangeProperty, value); }
		}
		public bool IsAppointmentsOpacityAnimationEnabled {
			get { return (bool)GetValue(IsAppointmentsOpacityAnimationEnabledProperty); }
			set { SetValue(IsAppointmentsOpacityAnimationEnabledProperty, value); }
		}
		public DoubleAnimation AppointmentsOpacityAnimation {
			get { return (DoubleAnimation)GetValue(AppointmentsOpacityAnimationProperty); }
			set { SetValue(AppointmentsOpacityAnimationProperty, value); }
		}
		/// <summary>
		/// OverrideDefaultStyleKey makes the panel look up a style keyed by its own type instead of
		/// the base style key. The remaining calls register each property with this type as owner
		/// and write it to the matching out field.
		/// </summary>
		static MonthGroupPanel() {
			DependencyPropertyRegistrator<MonthGroupPanel>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.CellContainers, out CellContainersProperty, null)
				.Register(x => x.CellContainersPerPage, out CellContainersPerPageProperty, DefaultValues.MonthGroupPanel.CellContainersPerPage)
				.Register(x => x.CellsCount, out CellsCountProperty, DefaultValues.MonthGroupPanel.CellsCount)
				.Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, null)
				.Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, null)
				.Register(x => x.AppointmentsDeferredRendering, out AppointmentsDeferredRenderingProperty, DefaultValues.MonthGroupPanel.AppointmentsDeferredRendering)
				.Register(x => x.AppointmentsDeferredRenderingRange, out AppointmentsDeferredRenderingRangeProperty, DefaultValues.MonthGroupPanel.AppointmentsDeferredRenderingRange)
				.Register(x => x.IsAppointmentsOpacityAnimationEnabled, out IsAppointmentsOpacityAnimationEnabledProperty, DefaultValues.MonthGroupPanel.IsAppointmentsOpacityAnimationEnabled)
				.Register(x => x.AppointmentsOpacityAnimation, out AppointmentsOpacityAnimationProperty, null);
		}
		/// <summary>
		/// Returns null until a template containing PART_CellsPanel is applied, and a part of
		/// another type makes the cast throw. The two accessors below behave the same way.
		/// </summary>
		internal MonthCellsContainersPanel CellsPanel {
			get { return (MonthCellsContainersPanel)GetTemplateChild("PART_CellsPanel"); }
		}
		internal MonthAppointmentsContainersPanel AppointmentsPanel {
			get { return (MonthAppointmentsContainersPanel)GetTemplateChild("PART_AppointmentsPanel"); }
		}
		internal MonthDragAppointmentsContainersPanel DragAppointmentsPanel {
			get { return (MonthDragAppointmentsContainersPanel)GetTemplateChild("PART_DragAppointmentsPanel"); }
		}
	}
}
