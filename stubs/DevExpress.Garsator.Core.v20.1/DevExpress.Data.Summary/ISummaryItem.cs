// Stand-in for the control suite's summary item contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Data.Summary {
	public interface ISummaryItem {
		DevExpress.Data.SummaryItemType SummaryType { get; }
		string FieldName { get; }
	}
}
