// Stand-in for the serialization library's item index event arguments (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Utils.Serializing.Helpers {
    public class XtraSetItemIndexEventArgs : XtraItemEventArgs {
    }
}
