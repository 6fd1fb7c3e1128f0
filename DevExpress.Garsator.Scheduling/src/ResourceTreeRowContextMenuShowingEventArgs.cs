/*
 * Cancelable routed event data for ResourceTreeControl.RowContextMenuShowingEvent, exposing the
 * popup menu given to the constructor, which is set once and cannot be changed.
 */
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
namespace DevExpress.Garsator.Scheduling {
	public class ResourceTreeRowContextMenuShowingEventArgs : CancelRoutedEventArgs {
		public ResourceTreeRowContextMenuShowingEventArgs(BarPopupBase menu) : base(ResourceTreeControl.RowContextMenuShowingEvent) {
			Menu = menu;
		}
		public BarPopupBase Menu { get; private set; }
	}
}
