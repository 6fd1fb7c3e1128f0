// Stand-in for the control suite's enumerable helpers (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Mvvm.Native {
	public static class LinqExtensions {
		public static IEnumerable<T> Yield<T>(this T item) { return default; }
	}
}
