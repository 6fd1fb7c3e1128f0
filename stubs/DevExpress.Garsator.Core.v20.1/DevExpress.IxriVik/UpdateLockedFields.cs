// Stand-in for the rich-text engine's locked field update mode (absent framework).
namespace DevExpress.IxriVik {
    public enum UpdateLockedFields {
        DocVariableOnly
    }
}
