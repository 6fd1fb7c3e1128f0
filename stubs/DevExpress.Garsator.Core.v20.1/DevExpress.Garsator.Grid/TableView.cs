// Stand-in for the control suite's table view of a grid (absent framework); FocusedRowHandle is the grid's selected row.
namespace DevExpress.Garsator.Grid
{
    public partial class TableView
    {
        internal GridControl Grid { get; set; }

        public bool AllowEditing { get; set; } = true;
        public bool ShowGroupPanel { get; set; }
        public bool AutoWidth { get; set; }

        public int FocusedRowHandle
        {
            get { return Grid == null ? -1 : Grid.SelectedIndex; }
        }
    }
}
