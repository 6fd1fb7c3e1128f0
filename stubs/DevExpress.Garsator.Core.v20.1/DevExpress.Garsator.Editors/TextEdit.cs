// Stand-in for the control suite's text editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class TextEdit : BaseEdit {
        public static readonly System.Windows.DependencyProperty TextProperty = System.Windows.DependencyProperty.Register("Text", typeof(string), typeof(TextEdit));
        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
