// Stand-in for the MVVM helpers' dependency property access modifier attribute (absent framework).
using System;
namespace DevExpress.Mvvm.UI.Native {
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DPAccessModifierAttribute : Attribute {
        public DPAccessModifierAttribute(MemberVisibility propertyVisibility, MemberVisibility fieldVisibility) { }
        public DPAccessModifierAttribute(MemberVisibility propertyVisibility, MemberVisibility fieldVisibility, bool generateProperty) { }
        public bool NonBrowsable { get; set; }
        public MemberVisibility SetterVisibility { get; set; }
    }
}
