// Stand-in for the control suite's editor validation handler (absent framework).
namespace DevExpress.Garsator.Editors {
    public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);
}
