// Stand-in for the control suite's dependency injection attribute (absent framework).
using System;

namespace DevExpress.Utils.IoC {
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Method)]
    public class DependencyAttribute : Attribute {
    }
}
