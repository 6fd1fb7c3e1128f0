// Stand-in for the control suite's toolbox browsable attribute (absent framework).
namespace DevExpress.Garsator.Core {
	public class DXToolboxBrowsableAttribute : System.Attribute {
	}
}
