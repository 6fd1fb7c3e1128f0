// Stand-in for the diagram core's collection editing helpers (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public static class EditCollectionHelper {
        public class StandaloneCollectionModel<TModel, TCollection, TItem> {
            public int IndexOf(TModel item) { return default; }
            public void RemoveAt(int index) { }
            public void Insert(int index, TItem item) { }
            public TModel ElementAt(int index) { return default; }
        }
    }
}
