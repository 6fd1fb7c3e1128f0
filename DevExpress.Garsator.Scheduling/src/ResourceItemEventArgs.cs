/*
 * Routed event data for ResourceTreeControl.InitNewResourceEvent, carrying a resource item that is
 * set once in the constructor.
 */
using System.Windows;
namespace DevExpress.Garsator.Scheduling {
	public class ResourceItemEventArgs : RoutedEventArgs {
		public ResourceItemEventArgs(ResourceItem resourceItem) : base(ResourceTreeControl.InitNewResourceEvent) {
			ResourceItem = resourceItem;
		}
		public ResourceItem ResourceItem { get; private set; }
	}
}
