// Stand-in for the control suite's null-propagating object extensions (With, Do) (absent framework).
using System;

namespace DevExpress.Mvvm.Native {
	public static class ObjectExtensions {
		public static TResult With<TInput, TResult>(this TInput o, Func<TInput, TResult> evaluator) where TInput : class where TResult : class { return default; }
		public static TInput Do<TInput>(this TInput o, Action<TInput> action) where TInput : class { return default; }
	}
}
