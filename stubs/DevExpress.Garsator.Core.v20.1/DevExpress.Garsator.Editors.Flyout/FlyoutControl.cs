// Stand-in for the control suite's flyout control (absent framework).
namespace DevExpress.Garsator.Editors.Flyout {
	public class FlyoutControl {
	}
}
