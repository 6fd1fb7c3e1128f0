// Stand-in for the control suite's text editor (absent framework).
using System.Windows.Controls;
using System.Windows;
namespace DevExpress.Garsator.Editors {
    public class TextEdit : BaseEdit {
        /// <summary>
        /// Empty here, unlike the library.
        /// </summary>
        public void SelectAll() {
        }
        public FrameworkElement EditCore { get; set; }
        public bool IsReadOnly { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
		public int CaretIndex { get; set; }
		/// <summary>
		/// Not backed by TextProperty, so the two don't meet, unlike the library, where Text is
		/// that property.
		/// </summary>
		public string Text { get; set; }
    public static readonly System.Windows.DependencyProperty TextProperty = System.Windows.DependencyProperty.Register("Text", typeof(string), typeof(TextEdit));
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
        public string DisplayText { get; set; }
        public void Select(int start, int length) {
        }
    }
}
