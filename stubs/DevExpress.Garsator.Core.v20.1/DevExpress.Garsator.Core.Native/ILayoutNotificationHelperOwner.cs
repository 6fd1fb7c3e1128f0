// Stand-in for the control suite's layout notification owner contract (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
	public interface ILayoutNotificationHelperOwner {
		DependencyObject NotificationManager { get; }
		void InvalidateMeasure();
	}
}
