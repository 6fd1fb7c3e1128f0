// Stand-in for the serialization library's serializable property attribute (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Utils.Serializing {
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class XtraSerializablePropertyAttribute : Attribute {
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem, bool useFindItem, bool mergeCollection) { }
    }
}
