// Stand-in for the control suite's detail info with content (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class DetailInfoWithContent {
		public class DetailColumnsData : INotifyPropertyChanged {
			public DataViewBase View { get; }
			public int DetailLevel { get; }
			public event PropertyChangedEventHandler PropertyChanged;
		}
	}
}
