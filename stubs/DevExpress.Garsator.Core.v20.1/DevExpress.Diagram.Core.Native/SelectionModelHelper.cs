// Stand-in for the diagram core's helper that maps a selected model item to its underlying item (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public static class SelectionModelHelper<TModel, TItem> {
        public static TItem GetUnderlyingItem(TModel model) { return default; }
    }
}
