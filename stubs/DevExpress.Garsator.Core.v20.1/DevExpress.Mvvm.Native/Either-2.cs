// Stand-in for the MVVM helpers' two-way union (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    public class Either<TLeft, TRight> {
        public T Match<T>(Func<TLeft, T> left, Func<TRight, T> right) { return default; }
        public void Match(Action<TLeft> left, Action<TRight> right) { }
    }
}
