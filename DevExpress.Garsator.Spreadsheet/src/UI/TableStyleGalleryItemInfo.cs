/*
 * A bindable description of one gallery entry: its display text, the style name it selects and the
 * SpreadsheetControl used to render its preview. The setters are internal, so the groups code in
 * this assembly assigns them, and each raises PropertyChanged only when the new value differs.
 */
using System.ComponentModel;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class TableStyleGalleryItemInfo : INotifyPropertyChanged {
		string text;
		string styleName;
		SpreadsheetControl spreadsheet;
		public string Text {
			get { return text; }
			internal set {
				if (text == value)
					return;
				text = value;
				RaisePropertyChanged("Text");
			}
		}
		public string StyleName {
			get { return styleName; }
			internal set {
				if (styleName == value)
					return;
				styleName = value;
				RaisePropertyChanged("StyleName");
			}
		}
		public SpreadsheetControl Spreadsheet {
			get { return spreadsheet; }
			// The groups' Release sets this to null.
			internal set {
				if (spreadsheet == value)
					return;
				spreadsheet = value;
				RaisePropertyChanged("Spreadsheet");
			}
		}
		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		void RaisePropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
