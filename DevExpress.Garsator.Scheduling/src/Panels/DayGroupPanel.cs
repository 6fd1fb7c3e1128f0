/*
 * Adds a bindable CellContainers collection to the shared day-panel settings and turns the time
 * indicator off by default. It exposes five named template parts to internal code, among them
 * time-indicator and navigation panels.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayGroupPanel : DayGroupPanelBase {
		public static readonly DependencyProperty CellContainersProperty;
		public IEnumerable<ICellContainerViewModel> CellContainers {
			get { return (IEnumerable<ICellContainerViewModel>)GetValue(CellContainersProperty); }
			set { SetValue(CellContainersProperty, value); }
		}
		static DayGroupPanel() {
			DependencyPropertyRegistrator<DayGroupPanel>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(ShowTimeIndicatorProperty, false)
				.Register(x => x.CellContainers, out CellContainersProperty, null);
		}
		/// <summary>
		/// Like the other part accessors below, this is null until a template with that part name
		/// is applied.
		/// </summary>
		internal DayCellsContainersPanel CellsPanel {
			get { return (DayCellsContainersPanel)GetTemplateChild("PART_CellsPanel"); }
		}
		internal TimeIndicatorContainersPanel TimeIndicatorsPanel {
			get { return (TimeIndicatorContainersPanel)GetTemplateChild("PART_TimeIndicatorsPanel"); }
		}
		internal DayAppointmentsContainersPanel AppointmentsPanel {
			get { return (DayAppointmentsContainersPanel)GetTemplateChild("PART_AppointmentsPanel"); }
		}
		internal DayNavigationPanel NavigationPanel {
			get { return (DayNavigationPanel)GetTemplateChild("PART_NavigationPanel"); }
		}
		internal DayDragAppointmentsContainersPanel DragAppointmentsPanel {
			get { return (DayDragAppointmentsContainersPanel)GetTemplateChild("PART_DragAppointmentsPanel"); }
		}
	}
}
