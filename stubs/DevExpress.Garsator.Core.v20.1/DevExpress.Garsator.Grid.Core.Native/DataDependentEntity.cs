// Stand-in for the control suite's data-dependent entity (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Core.Native {
	public class DataDependentEntity {
		public DataDependentEntity AddTotalSummary(object summaryItem) { return default; }
		public DataDependentEntity Update(bool includeItems = false, bool includeAllProperties = false) { return default; }
	}
}
