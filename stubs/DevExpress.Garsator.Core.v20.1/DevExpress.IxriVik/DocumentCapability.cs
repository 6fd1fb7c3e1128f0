// Stand-in for the control suite's document capability setting (absent framework).
namespace DevExpress.IxriVik {
    public enum DocumentCapability {
        Default,
        Disabled,
        Enabled,
        Hidden
    }
}
