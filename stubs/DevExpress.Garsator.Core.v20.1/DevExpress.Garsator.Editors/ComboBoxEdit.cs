// Stand-in for the control suite's combo box editor (absent framework).
using System.Windows.Controls;
using DevExpress.Garsator.Editors.Settings;

namespace DevExpress.Garsator.Editors {
	public partial class ComboBoxEdit : Control {
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public bool IsTextEditable { get; set; }
		public object EditValue { get; set; }
		public object SelectedItem { get; set; }
		public BaseEditSettings Settings { get; }
		protected virtual void OnSelectedItemChanged(object oldValue, object newValue) { }
	}
}
