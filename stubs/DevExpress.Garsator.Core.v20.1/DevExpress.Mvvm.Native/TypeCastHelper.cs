// Stand-in for the MVVM helpers' type cast helper (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    public static class TypeCastHelper {
        public static object TryCast(object value, Type targetType) { return default; }
    }
}
