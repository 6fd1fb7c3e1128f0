// Stand-in for the control suite's edit value changing handler (absent framework).
namespace DevExpress.Garsator.Editors {
    public delegate void EditValueChangingEventHandler(object sender, EditValueChangingEventArgs e);
}
