/*
 * Contract for returning the child items of a given item as an untyped sequence.
 */
using System.Collections;

namespace DevExpress.Garsator.Accordion {
    public interface IChildrenSelector {
        IEnumerable SelectChildren(object item);
    }
}
