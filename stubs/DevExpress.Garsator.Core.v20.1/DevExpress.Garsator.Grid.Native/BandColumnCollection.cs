// Stand-in for the control suite's band column collection (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class BandColumnCollection<T> : DevExpress.Garsator.Core.ObservableCollectionCore<T>, IBandColumnsCollection where T : ColumnBase {
		public BandColumnCollection(BandBase owner) { }
	}
}
