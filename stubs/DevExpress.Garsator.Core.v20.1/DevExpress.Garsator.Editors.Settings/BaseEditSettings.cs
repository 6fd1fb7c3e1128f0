// Stand-in for the control suite's editor settings (absent framework).
using System.Windows;
using System;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Settings {
    public class BaseEditSettings : System.Windows.FrameworkContentElement {
        /// <summary>
        /// Gives null here, while the suite's settings create a matching editor.
        /// </summary>
        public DevExpress.Garsator.Editors.BaseEdit CreateEditor() { return default; }
        public void ApplyToEdit(DevExpress.Garsator.Editors.BaseEdit edit, bool assignEditorSettings, IDefaultEditorViewInfo defaultViewInfo) {
        }
        public static readonly DependencyProperty StyleSettingsProperty = DependencyProperty.Register("StyleSettings", typeof(DevExpress.Garsator.Editors.BaseEditStyleSettings), typeof(BaseEditSettings));
        public DevExpress.Garsator.Editors.BaseEditStyleSettings StyleSettings {
            get { return (DevExpress.Garsator.Editors.BaseEditStyleSettings)GetValue(StyleSettingsProperty); }
            set { SetValue(StyleSettingsProperty, value); }
        }
    }
}
