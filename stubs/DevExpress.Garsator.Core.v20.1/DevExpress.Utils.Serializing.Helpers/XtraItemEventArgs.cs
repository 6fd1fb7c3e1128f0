// Stand-in for the serialization library's collection item event arguments (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Utils.Serializing.Helpers {
    public class XtraItemEventArgs : EventArgs {
    }
}
