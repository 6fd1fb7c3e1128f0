// Stand-in for the serialization library's serialization visibility (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Utils.Serializing {
    public enum XtraSerializationVisibility {
        Hidden,
        Visible,
        Collection
    }
}
