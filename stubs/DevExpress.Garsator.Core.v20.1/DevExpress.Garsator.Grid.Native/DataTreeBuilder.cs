// Stand-in for the control suite's visual data tree builder (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class DataTreeBuilder {
		public IList<ColumnBase> GetFixedLeftColumns() { return default; }
		public IList<ColumnBase> GetFixedNoneColumns() { return default; }
	}
}
