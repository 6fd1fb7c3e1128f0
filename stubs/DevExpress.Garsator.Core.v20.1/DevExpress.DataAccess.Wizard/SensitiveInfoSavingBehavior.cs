// Stand-in for the control suite's sensitive info saving behavior enumeration (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public enum SensitiveInfoSavingBehavior {
        Always,
    }
}
