// Stand-in for the control suite's editor base (absent framework).
namespace DevExpress.Garsator.Editors {
    public class BaseEdit : System.Windows.Controls.Control {
    public static readonly System.Windows.DependencyProperty EditValueProperty = System.Windows.DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit));
    public object EditValue {
        get { return (object)GetValue(EditValueProperty); }
        set { SetValue(EditValueProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty ShowBorderProperty = System.Windows.DependencyProperty.Register("ShowBorder", typeof(bool), typeof(BaseEdit));
    public bool ShowBorder {
        get { return (bool)GetValue(ShowBorderProperty); }
        set { SetValue(ShowBorderProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty IsReadOnlyProperty = System.Windows.DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(BaseEdit));
    public bool IsReadOnly {
        get { return (bool)GetValue(IsReadOnlyProperty); }
        set { SetValue(IsReadOnlyProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty StyleSettingsProperty = System.Windows.DependencyProperty.Register("StyleSettings", typeof(BaseEditStyleSettings), typeof(BaseEdit));
    public BaseEditStyleSettings StyleSettings {
        get { return (BaseEditStyleSettings)GetValue(StyleSettingsProperty); }
        set { SetValue(StyleSettingsProperty, value); }
    }
    public event EditValueChangedEventHandler EditValueChanged;
    public event ValidationEventHandler Validate;
        public bool DoValidate() { return default; }
        public event EditValueChangingEventHandler EditValueChanging;
        public PostMode EditValuePostMode { get; set; }
        public bool ValidateOnTextInput { get; set; }
        protected void BeforePreviewKeyDown(System.Windows.Input.KeyEventArgs e) {
        }
    }
}
