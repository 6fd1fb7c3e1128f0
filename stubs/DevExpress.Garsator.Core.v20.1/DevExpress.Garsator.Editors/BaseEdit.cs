// Stand-in for the control suite's editor base (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class BaseEdit : System.Windows.Controls.Control {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
		public static DependencyObject GetOwnerEdit(DependencyObject d) { return default; }
		/// <summary>
		/// Not backed by IsReadOnlyProperty, so it stays false here even when that property is set,
		/// unlike the suite's editor.
		/// </summary>
		public bool IsReadOnly { get; }
		protected virtual BaseEditStyleSettings CreateStyleSettings() { return default; }
    public static readonly System.Windows.DependencyProperty ShowBorderProperty = System.Windows.DependencyProperty.Register("ShowBorder", typeof(bool), typeof(BaseEdit));
    public bool ShowBorder {
        get { return (bool)GetValue(ShowBorderProperty); }
        set { SetValue(ShowBorderProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty IsReadOnlyProperty = System.Windows.DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(BaseEdit));
    public static readonly System.Windows.DependencyProperty StyleSettingsProperty = System.Windows.DependencyProperty.Register("StyleSettings", typeof(BaseEditStyleSettings), typeof(BaseEdit));
    public BaseEditStyleSettings StyleSettings {
        get { return (BaseEditStyleSettings)GetValue(StyleSettingsProperty); }
        set { SetValue(StyleSettingsProperty, value); }
    }
    public event EditValueChangedEventHandler EditValueChanged;
    public event ValidationEventHandler Validate;
        /// <summary>
        /// Returns false without raising Validate, while the suite's editor runs validation.
        /// </summary>
        public bool DoValidate() { return default; }
        public event EditValueChangingEventHandler EditValueChanging;
        public PostMode EditValuePostMode { get; set; }
        public bool ValidateOnTextInput { get; set; }
        protected void BeforePreviewKeyDown(System.Windows.Input.KeyEventArgs e) {
        }
    }
}
