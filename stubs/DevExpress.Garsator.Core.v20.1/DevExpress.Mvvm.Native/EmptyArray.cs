// Stand-in for the control suite's shared empty array (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    public static class EmptyArray<T> {
        public static T[] Instance { get; }
    }
}
