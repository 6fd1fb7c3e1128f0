// Stand-in for the control suite's null-safe chaining helpers (absent framework).
using System;
namespace DevExpress.Mvvm.Native {
	public static class MayBe {
		public static TR With<TI, TR>(this TI input, Func<TI, TR> evaluator) where TI : class where TR : class { return default; }
	}
}
