// Stand-in for the control suite's attribute naming the control property a typed style member writes (absent framework).
using System;
namespace DevExpress.Garsator.TypedStyles {
    public class DXTypedStyleDescriptionAttribute : Attribute {
        public DXTypedStyleDescriptionAttribute(Type ownerType, string propertyName) {
        }
    }
}
