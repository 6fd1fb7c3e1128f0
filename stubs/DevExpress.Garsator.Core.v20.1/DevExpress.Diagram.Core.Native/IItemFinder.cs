// Stand-in for the diagram core's finder of an item that a transaction step works on (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IItemFinder<T> {
        T FindItem();
    }
}
