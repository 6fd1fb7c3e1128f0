// Stand-in for the control suite's badge properties (absent framework): attached properties only.
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class BadgeProperties {
        public static readonly DependencyProperty BlendingModeProperty = DependencyProperty.RegisterAttached("BlendingMode", typeof(BadgeBlendingMode), typeof(BadgeProperties));
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.RegisterAttached("Visibility", typeof(Visibility), typeof(BadgeProperties));
    }
}
