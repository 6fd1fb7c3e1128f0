// Stand-in for the control suite's ignore dependency properties consistency checker attribute (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class IgnoreDependencyPropertiesConsistencyCheckerAttribute : System.Attribute {
	}
}
