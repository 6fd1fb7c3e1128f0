// Stand-in for the breadcrumb data controller (absent from the part's sources); it takes the part's BreadCrumbControl and BreadCrumbNode, so it cannot live in the stub assembly.
using System;
using System.Windows.Media;
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbDataController {
        public BreadCrumbDataController(BreadCrumbControl breadCrumb) { }
        public event EventHandler<BreadCrumbChildrenQueryCompletedEventArgs> ChildrenQueryCompleted;
        public event EventHandler<BreadCrumbChildrenPathsQueryCompletedEventArgs> PathsQueryCompleted;
        public string GetDisplayData(object item) { return default; }
        public ImageSource GetImageSource(object item) { return default; }
        public bool HasChildren(object item) { return default; }
        public object GetParent(object child) { return default; }
        public object GetParentByPath(string path) { return default; }
        public string GetPath(object item) { return default; }
        public object ParsePath(string path) { return default; }
        public void QueryChildren(BreadCrumbNode node) { }
        public void QueryChildrenPaths(object item) { }
        public void CancelChildrenQuery(object item) { }
    }
}
