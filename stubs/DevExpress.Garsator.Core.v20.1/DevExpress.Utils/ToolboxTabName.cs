// Stand-in for the control suite's toolbox tab name (absent framework).
namespace DevExpress.Utils {
	public class ToolboxTabName {
	}
}
