// Stand-in for the control suite's data-dependent entity info (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Core.Native {
	public class DataDependentEntityInfo {
		public DataDependentEntityInfo(IEnumerable<string> fieldNames, DataDependentEntity entity) { }
	}
}
