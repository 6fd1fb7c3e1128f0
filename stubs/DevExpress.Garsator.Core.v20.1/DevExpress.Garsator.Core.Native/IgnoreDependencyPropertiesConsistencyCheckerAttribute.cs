// Stand-in for the control suite's dependency property checker opt-out attribute (absent framework).
using System;
namespace DevExpress.Garsator.Core.Native {
	public class IgnoreDependencyPropertiesConsistencyCheckerAttribute : Attribute {
	}
}
