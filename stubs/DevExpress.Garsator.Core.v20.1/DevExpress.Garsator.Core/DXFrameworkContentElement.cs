// Stand-in for the control suite's dx framework content element (absent framework).
namespace DevExpress.Garsator.Core {
	public class DXFrameworkContentElement {
	}
}
