// Stand-in for the serialization library's collection item deserialization contract (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Utils.Serializing {
    public interface IXtraSupportDeserializeCollectionItem {
        object CreateCollectionItem(string propertyName, XtraItemEventArgs e);
        void SetIndexCollectionItem(string propertyName, XtraSetItemIndexEventArgs e);
    }
}
