// Stand-in for the control suite's detail info with content (absent framework).
using System.ComponentModel;
namespace DevExpress.Garsator.Grid.Native {
	public class DetailInfoWithContent {
		public class DetailColumnsData : INotifyPropertyChanged {
			public DataViewBase View { get; }
			public int DetailLevel { get; }
			public event PropertyChangedEventHandler PropertyChanged;
		}
	}
}
