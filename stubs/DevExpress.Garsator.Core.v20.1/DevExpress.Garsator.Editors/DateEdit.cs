// Stand-in for the control suite's date editor (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors {
	public class DateEdit : PopupBaseEdit {
        public System.DateTime DateTime { get; set; }
    }
}
