// Stand-in for the control suite's combo box editor (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors {
	public partial class ComboBoxEdit : Control {
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public bool IsTextEditable { get; set; }
		public object EditValue { get; set; }
	}
}
