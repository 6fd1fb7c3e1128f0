/*
 * A bindable gallery group with a caption that raises PropertyChanged only when the value actually
 * changes. Its item collection is created once in the constructor and never replaced, so bindings
 * to Items stay valid.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class TableStyleGalleryGroupInfo : INotifyPropertyChanged {
		string caption;
		public TableStyleGalleryGroupInfo() {
	 		Items = new ObservableCollection<TableStyleGalleryItemInfo>();
		}
		public string Caption {
			get { return caption; }
			set {
				if (caption == value)
					return;
				caption = value;
				OnPropertyChanged("Caption");
			}
		}
		public ObservableCollection<TableStyleGalleryItemInfo> Items { get;  }
		public event PropertyChangedEventHandler PropertyChanged;
		void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
