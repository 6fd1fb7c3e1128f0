// Stand-in for the scheduler's ignore dependency properties consistency checker attribute attribute, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class IgnoreDependencyPropertiesConsistencyCheckerAttributeAttribute : System.Attribute {
	}
}
