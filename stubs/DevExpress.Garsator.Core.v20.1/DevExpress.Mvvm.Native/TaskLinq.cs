// Stand-in for the MVVM helpers' task query (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    public class TaskLinq<T> {
        public TaskLinq<TResult> Select<TResult>(Func<T, TResult> selector) { return default; }
        public Task<T> Schedule() { return default; }
    }
}
