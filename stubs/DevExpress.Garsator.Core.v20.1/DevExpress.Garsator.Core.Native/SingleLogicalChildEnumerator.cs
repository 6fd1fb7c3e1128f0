// Stand-in for the control suite's single logical child enumerator (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.Native {
	public class SingleLogicalChildEnumerator : IEnumerator {
		public SingleLogicalChildEnumerator(object child) { }
		public object Current { get { return default; } }
		public bool MoveNext() { return default; }
		public void Reset() { }
	}
}
