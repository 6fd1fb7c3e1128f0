// Stand-in for the control suite's grid data provider (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public abstract class DataProviderBase {
		public int ListSourceRowCount { get; }
		public bool IsSummaryItemExists(DevExpress.Data.SummaryItemCollectionType itemsType, SummaryItemBase item) { return default; }
	}
}
