// Stand-in for the control suite's localized description attribute (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Garsator {
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class DXDescriptionAttribute : Attribute {
        public DXDescriptionAttribute(string description) { }
    }
}
