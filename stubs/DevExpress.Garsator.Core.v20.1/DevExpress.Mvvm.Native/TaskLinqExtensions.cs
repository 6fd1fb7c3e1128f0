// Stand-in for the MVVM helpers' task query extensions (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    public static class TaskLinqExtensions {
        public static TaskLinq<T> Linq<T>(this Task<T> task) { return default; }
    }
}
