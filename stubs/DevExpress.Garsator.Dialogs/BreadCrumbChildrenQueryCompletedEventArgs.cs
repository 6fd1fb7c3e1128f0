// Stand-in for the breadcrumb children query result (absent from the part's sources); it hands out the part's BreadCrumbNode, so it cannot live in the stub assembly.
using System;
using System.Collections.Generic;
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbChildrenQueryCompletedEventArgs : EventArgs {
        public BreadCrumbNode ParentNode { get; }
        public IEnumerable<object> Children { get; }
    }
}
