/*
 * Routed event data for ResourceTreeControl.CreateResourceSourceObjectEvent, with a settable
 * SourceObject that handlers can fill in.
 */
using System.Windows;
namespace DevExpress.Garsator.Scheduling {
	public class CreateResourceSourceObjectEventArgs : RoutedEventArgs {
		public object SourceObject { get; set; }
		public CreateResourceSourceObjectEventArgs() : base(ResourceTreeControl.CreateResourceSourceObjectEvent) {
		}
	}
}
