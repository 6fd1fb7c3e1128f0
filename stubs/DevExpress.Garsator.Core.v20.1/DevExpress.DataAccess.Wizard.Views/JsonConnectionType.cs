// Stand-in for the control suite's json connection type enumeration (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public enum JsonConnectionType {
        CustomString,
        File,
        Web,
    }
}
