// Stand-in for the control suite's tab selection change handler (absent framework).
namespace DevExpress.Garsator.Core {
    public delegate void TabControlSelectionChangedEventHandler(object sender, TabControlSelectionChangedEventArgs e);
}
