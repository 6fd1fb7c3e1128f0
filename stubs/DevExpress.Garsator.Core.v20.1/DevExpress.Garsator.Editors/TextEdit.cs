// Stand-in for the control suite's text editor (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public partial class TextEdit : Control {
        public FrameworkElement EditCore { get; set; }
        public bool IsReadOnly { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
    }
}
