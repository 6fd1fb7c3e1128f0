// Stand-in for the control suite's marker that skips the dependency-property consistency check (absent framework).
using System;
namespace DevExpress.Garsator.Core.Native {
    public class IgnoreDependencyPropertiesConsistencyCheckerAttribute : Attribute {
    }
}
