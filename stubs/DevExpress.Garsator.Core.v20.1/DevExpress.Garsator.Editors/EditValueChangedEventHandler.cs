// Stand-in for the control suite's edit value change handler (absent framework).
namespace DevExpress.Garsator.Editors {
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
}
