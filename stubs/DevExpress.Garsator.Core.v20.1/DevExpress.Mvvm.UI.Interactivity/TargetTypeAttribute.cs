// Stand-in for the MVVM helpers' behavior target type attribute (absent framework).
using System;
namespace DevExpress.Mvvm.UI.Interactivity {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class TargetTypeAttribute : Attribute {
        public TargetTypeAttribute(Type targetType) { }
    }
}
