// Stand-in for the control suite's text editor (absent framework).
using System.Windows.Controls;
using System.Windows;
namespace DevExpress.Garsator.Editors {
    public class TextEdit : BaseEdit {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(TextEdit), new PropertyMetadata(null));
        public object EditValue { get; set; }
        public void SelectAll() {
        }
        public FrameworkElement EditCore { get; set; }
        public bool IsReadOnly { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
		public int CaretIndex { get; set; }
		public string Text { get; set; }
    }
}
