/*
 * Toolbar that hosts breadcrumb crumbs and holds ShowPopupMenuOnMouseEnter, which defaults to
 * false. Each BreadCrumbSplitButtonItemLinkControl binds two-way to its nearest such ancestor, so
 * one split button's popup state is shared through it with its siblings.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Windows;
    using DevExpress.Mvvm.UI.Native;

    public class BreadCrumbCrumbsContainer : FileDialogToolbar {
        public static readonly DependencyProperty ShowPopupMenuOnMouseEnterProperty;
        static BreadCrumbCrumbsContainer() {
            DependencyPropertyRegistrator<BreadCrumbCrumbsContainer>.New()
                .Register(x => x.ShowPopupMenuOnMouseEnter, out ShowPopupMenuOnMouseEnterProperty, false);
        }
        public bool ShowPopupMenuOnMouseEnter {
            get { return (bool)GetValue(ShowPopupMenuOnMouseEnterProperty); }
            set { SetValue(ShowPopupMenuOnMouseEnterProperty, value); }
        }
    }
}
