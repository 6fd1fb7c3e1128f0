// Stand-in for the control suite's dx toolbox browsable (absent framework).
namespace DevExpress.Garsator.Core {
	public class DXToolboxBrowsable {
	}
}
