// Stand-in for the scheduler's base of panels that host one appointments container per cell container (absent framework).
using System;
using System.Collections;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class AppointmentsContainersPanelBase<TChild, TAppointment> : ItemsContainerGridsPanel<TChild> where TChild : FrameworkElement, IItemsContainerGridPanel {
		protected AppointmentsContainersPanelBase(Tuple<Func<object, IList>, Expression<Func<object, IList>>> initializer) : base(default, default) { }
		protected static Tuple<Func<object, IList>, Expression<Func<object, IList>>> GetAppointmentsInitializer() { return default; }
		protected static Tuple<Func<object, IList>, Expression<Func<object, IList>>> GetDragAppointmentsInitializer() { return default; }
		protected virtual ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() { return default; }
	}
}
