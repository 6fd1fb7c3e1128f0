// Stand-in for the diagram core's undoable add/remove actions of a collection editor (absent framework).
using System.Collections.Generic;
namespace DevExpress.Diagram.Core.Native {
    public interface IAddRemoveActions {
        void RemoveItem<T>(ITransaction transaction, IItemFinder<IList<T>> owner, int index);
        void InsertItem<T>(ITransaction transaction, IItemFinder<IList<T>> owner, T item, int index);
    }
}
