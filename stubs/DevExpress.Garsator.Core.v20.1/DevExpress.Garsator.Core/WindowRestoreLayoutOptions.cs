// Stand-in for the control suite's window layout-restore options (absent framework): attached properties only.
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class WindowRestoreLayoutOptions {
        public static readonly DependencyProperty AllowRestoreStateForDisplayedWindowProperty = DependencyProperty.RegisterAttached("AllowRestoreStateForDisplayedWindow", typeof(bool), typeof(WindowRestoreLayoutOptions));
        public static readonly DependencyProperty RestoreMinimizedWindowInNormalStateProperty = DependencyProperty.RegisterAttached("RestoreMinimizedWindowInNormalState", typeof(bool), typeof(WindowRestoreLayoutOptions));
    }
}
