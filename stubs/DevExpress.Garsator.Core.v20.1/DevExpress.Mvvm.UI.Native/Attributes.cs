// Stand-in for the MVVM helpers' attribute factory used in dependency property registration (absent framework).
using System;
namespace DevExpress.Mvvm.UI.Native {
    public static class Attributes {
        public static object DXDescription { get { return default; } }
        public static object Category(string category) { return default; }
        public static object TypeConverter(Type converterType) { return default; }
    }
}
