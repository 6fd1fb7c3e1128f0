// Stand-in for the control suite's worksheet comment item (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class CommentItem : System.Windows.Controls.Control {
        public DevExpress.Garsator.Editors.Settings.Native.TextSettings.TextSettingsBase TextSettings { get; set; }
    }
}
