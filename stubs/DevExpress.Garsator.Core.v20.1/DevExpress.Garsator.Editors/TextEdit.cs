// Stand-in for the control suite's text editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class TextEdit : BaseEdit {
    public static readonly System.Windows.DependencyProperty TextProperty = System.Windows.DependencyProperty.Register("Text", typeof(string), typeof(TextEdit));
    public string Text {
        get { return (string)GetValue(TextProperty); }
        set { SetValue(TextProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty TextWrappingProperty = System.Windows.DependencyProperty.Register("TextWrapping", typeof(System.Windows.TextWrapping), typeof(TextEdit));
    public System.Windows.TextWrapping TextWrapping {
        get { return (System.Windows.TextWrapping)GetValue(TextWrappingProperty); }
        set { SetValue(TextWrappingProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty AcceptsReturnProperty = System.Windows.DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(TextEdit));
    public bool AcceptsReturn {
        get { return (bool)GetValue(AcceptsReturnProperty); }
        set { SetValue(AcceptsReturnProperty, value); }
    }
    public int SelectionStart { get; set; }
        public void SelectAll() {
        }
        public int CaretIndex { get; set; }
        public string DisplayText { get; set; }
        public int SelectionLength { get; set; }
        public void Select(int start, int length) {
        }
    }
}
