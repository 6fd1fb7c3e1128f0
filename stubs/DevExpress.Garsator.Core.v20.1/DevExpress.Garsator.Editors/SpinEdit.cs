// Stand-in for the control suite's spin editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public partial class SpinEdit : TextEdit {
        public static readonly System.Windows.DependencyProperty MinValueProperty = System.Windows.DependencyProperty.Register("MinValue", typeof(decimal), typeof(SpinEdit));
        public decimal MinValue {
            get { return (decimal)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty MaxValueProperty = System.Windows.DependencyProperty.Register("MaxValue", typeof(decimal), typeof(SpinEdit));
        public decimal MaxValue {
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty DisplayFormatStringProperty = System.Windows.DependencyProperty.Register("DisplayFormatString", typeof(string), typeof(SpinEdit));
        public string DisplayFormatString {
            get { return (string)GetValue(DisplayFormatStringProperty); }
            set { SetValue(DisplayFormatStringProperty, value); }
        }
    }
}
