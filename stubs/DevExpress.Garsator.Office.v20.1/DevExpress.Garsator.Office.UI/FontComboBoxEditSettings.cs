// Stand-in for the office controls' font combo box settings (absent framework).
using DevExpress.Garsator.Editors.Settings;
namespace DevExpress.Garsator.Office.UI {
    public class FontComboBoxEditSettings : ComboBoxEditSettings {
    }
}
