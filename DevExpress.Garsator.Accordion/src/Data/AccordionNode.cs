/*
 * Describes one level of the accordion's data hierarchy: the owning item, its nesting level, and
 * two views of its children, a binding list and a plain list, all fixed at construction.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Garsator.Accordion.Data {
    class AccordionNode {
        public readonly int ItemLevel;
        public readonly object Parent;

        public readonly IList<object> Children;
        public readonly IBindingList BindableChildren;

        public AccordionNode(object parent, int itemLevel, IBindingList bindableChildren, IList<object> childrenStorage) {
            Parent = parent;
            ItemLevel = itemLevel;
            BindableChildren = bindableChildren;
            Children = childrenStorage;
        }
    }
}
