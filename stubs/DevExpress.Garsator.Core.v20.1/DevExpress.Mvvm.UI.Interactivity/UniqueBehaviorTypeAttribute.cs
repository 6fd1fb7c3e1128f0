// Stand-in for the MVVM helpers' unique behavior type attribute (absent framework).
using System;
namespace DevExpress.Mvvm.UI.Interactivity {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class UniqueBehaviorTypeAttribute : Attribute {
    }
}
