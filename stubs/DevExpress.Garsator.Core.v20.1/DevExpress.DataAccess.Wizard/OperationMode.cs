// Stand-in for the control suite's operation mode enumeration (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public enum OperationMode {
        Both,
    }
}
