/*
 * Routed event data for ResourceTreeControl.CreateGroupSourceObjectEvent, with a settable
 * SourceObject that handlers can fill in.
 */
using System.Windows;
namespace DevExpress.Garsator.Scheduling {
	public class CreateGroupSourceObjectEventArgs : RoutedEventArgs {
		public object SourceObject { get; set; }
		public CreateGroupSourceObjectEventArgs() : base(ResourceTreeControl.CreateGroupSourceObjectEvent) {
		}
	}
}
