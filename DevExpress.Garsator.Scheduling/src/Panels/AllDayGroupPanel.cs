/*
 * Adds a bindable CellContainers collection of cell view models to the shared DayGroupPanelBase
 * settings. It also exposes three named template parts (cells, appointments and drag appointments)
 * to internal code, and keeps the base ShowTimeIndicator default.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class AllDayGroupPanel : DayGroupPanelBase {
		public static readonly DependencyProperty CellContainersProperty;
		public IEnumerable<ICellContainerViewModel> CellContainers {
			get { return (IEnumerable<ICellContainerViewModel>)GetValue(CellContainersProperty); }
			set { SetValue(CellContainersProperty, value); }
		}
		static AllDayGroupPanel() {
			DependencyPropertyRegistrator<AllDayGroupPanel>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.CellContainers, out CellContainersProperty, null);
		}
		/// <summary>
		/// Looked up by name in the applied template on each call. It is null before the template
		/// is applied or when the part is absent, and the cast throws if the part has another type.
		/// </summary>
		internal AllDayCellsContainersPanel CellsPanel {
			get { return (AllDayCellsContainersPanel)GetTemplateChild("PART_CellsPanel"); }
		}
		internal AllDayAppointmentsContainersPanel AppointmentsPanel {
			get { return (AllDayAppointmentsContainersPanel)GetTemplateChild("PART_AppointmentsPanel"); }
		}
		internal AllDayDragAppointmentsContainersPanel DragAppointmentsPanel {
			get { return (AllDayDragAppointmentsContainersPanel)GetTemplateChild("PART_DragAppointmentsPanel"); }
		}
	}
}
