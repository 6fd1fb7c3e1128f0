// Stand-in for the breadcrumb navigation controller (absent from the part's sources); it takes the part's BreadCrumbControl and BreadCrumbNode, so it cannot live in the stub assembly.
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbNavigationController {
        public BreadCrumbNavigationController(BreadCrumbControl breadCrumb) { }
        public BreadCrumbNavigationHistory NavigationHistory { get; }
        public void GoBackward() { }
        public bool CanGoBackward() { return default; }
        public void GoForward() { }
        public bool CanGoForward() { return default; }
        public void GoUp() { }
        public bool CanGoUp() { return default; }
        public void GoToRecentLocation(BreadCrumbNode node) { }
        public bool CanGoToRecentLocation(BreadCrumbNode node) { return default; }
        public void Navigate(BreadCrumbNode node) { }
        public void Reset() { }
    }
}
