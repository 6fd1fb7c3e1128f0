// Stand-in for the control suite's check editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public partial class CheckEdit : BaseEdit {
    public static readonly System.Windows.DependencyProperty IsCheckedProperty = System.Windows.DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit));
    public bool? IsChecked {
        get { return (bool?)GetValue(IsCheckedProperty); }
        set { SetValue(IsCheckedProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty ContentProperty = System.Windows.DependencyProperty.Register("Content", typeof(object), typeof(CheckEdit));
    public object Content {
        get { return (object)GetValue(ContentProperty); }
        set { SetValue(ContentProperty, value); }
    }
    public event System.Windows.RoutedEventHandler Checked;
    public event System.Windows.RoutedEventHandler Unchecked;
    }
}
