// Stand-in for the dialogs' breadcrumb child paths query result (absent framework).
using System;
using System.Collections.Generic;
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbChildrenPathsQueryCompletedEventArgs : EventArgs {
        public IEnumerable<object> Children { get; }
        public IEnumerable<string> Paths { get; }
    }
}
