/*
 * Holds one captioned group of cell-style gallery items; Caption raises PropertyChanged only when
 * the value actually changes, but adding, clearing or sorting Items raises no notification.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class CellStyleGalleryGroupInfo : INotifyPropertyChanged {		
		string caption;
		public CellStyleGalleryGroupInfo() {
			Items = new List<CellStyleGalleryItemInfo>();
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
		/// <summary>
		/// Never null; the private setter keeps one list instance across adds, clears and sorts, so
		/// a gallery bound to it sees the changes only after it reads the list again.
		/// </summary>
		public List<CellStyleGalleryItemInfo> Items { get; private set; }
		internal void AddItem(CellStyleGalleryItemInfo item) {
			Items.Add(item);
		}
		internal void AddRange(IEnumerable<CellStyleGalleryItemInfo> range) {
			Items.AddRange(range);
		}
		internal void ClearItems() {
			Items.Clear();
		}
		internal void SortItems(IComparer<CellStyleGalleryItemInfo> comparer) {
			Items.Sort(comparer);
		}
		public event PropertyChangedEventHandler PropertyChanged;
		void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
