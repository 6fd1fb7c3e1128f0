// Stand-in for the rich-text engine's bookmark name conflict action (absent framework).
namespace DevExpress.IxriVik {
    public enum ConflictNameAction {
        Keep
    }
}
