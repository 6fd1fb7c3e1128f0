// Stand-in for the control suite's ignore dependency properties consistency checker (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class IgnoreDependencyPropertiesConsistencyChecker {
	}
}
