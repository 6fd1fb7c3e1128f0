// Stand-in for the MVVM helpers' field setter helper (absent framework).
using System;

namespace DevExpress.Mvvm.Native {
	public static class SetPropertyHelper {
		public static bool Set<T>(ref T field, T value, Action changedCallback) { return default; }
	}
}
