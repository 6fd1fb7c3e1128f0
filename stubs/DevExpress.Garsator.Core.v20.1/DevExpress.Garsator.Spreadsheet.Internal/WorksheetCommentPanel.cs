// Stand-in for the control suite's worksheet comment panel (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class WorksheetCommentPanel : System.Windows.Controls.Panel {
        public static DevExpress.Garsator.Editors.Settings.Native.TextSettings.TextSettingsBase CreateTextSetting() { return default; }
    }
}
