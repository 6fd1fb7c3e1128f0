// Stand-in for the control suite's reference editor collapse event data (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class CollapsedChangedEventArgs : System.EventArgs {
        public bool IsCollapsed { get; set; }
    }
}
