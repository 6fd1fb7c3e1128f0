// Stand-in for the control suite's flyout settings (absent framework).
using System.Windows;
using DevExpress.Garsator.Editors.Flyout;
namespace DevExpress.Garsator.Editors.Flyout.Native {
    /// <summary>
    /// No Placement or ShowIndicator wrapper properties here, unlike the suite's class.
    /// </summary>
    public class FlyoutSettings : DependencyObject {
        public static readonly DependencyProperty PlacementProperty = DependencyProperty.Register("Placement", typeof(FlyoutPlacement), typeof(FlyoutSettings), new PropertyMetadata(FlyoutPlacement.Right));
        public static readonly DependencyProperty ShowIndicatorProperty = DependencyProperty.Register("ShowIndicator", typeof(bool), typeof(FlyoutSettings), new PropertyMetadata(false));
    }
}
