// Stand-in for the control suite's toolbox tab name attribute (absent framework).
namespace DevExpress.Utils {
	public class ToolboxTabNameAttribute : System.Attribute {
		public ToolboxTabNameAttribute(string tabName) { }
	}
}
