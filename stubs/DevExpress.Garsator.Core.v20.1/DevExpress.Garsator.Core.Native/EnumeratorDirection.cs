// Stand-in for the control suite's enumeration direction (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public enum EnumeratorDirection {
        Forward, Backward
    }
}
