// Stand-in for the control suite's tool tip content info (absent framework).
namespace DevExpress.Garsator.Office.Internal {
    public class ToolTipControlInfo {
        public string Text { get; set; }
    }
}
