// Stand-in for the control suite's dx markup extension base (absent framework).
namespace DevExpress.Garsator.Core {
	public class DXMarkupExtensionBase {
	}
}
