// Stand-in for the control suite's button appearance helper (absent framework): attached properties only.
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
    public static class SimpleButtonsAppearanceHelper {
        public static readonly DependencyProperty IsArrowBackgroundSetStyleTriggerProperty = DependencyProperty.RegisterAttached("IsArrowBackgroundSetStyleTrigger", typeof(bool), typeof(SimpleButtonsAppearanceHelper));
        public static readonly DependencyProperty IsBackgroundSetStyleTriggerProperty = DependencyProperty.RegisterAttached("IsBackgroundSetStyleTrigger", typeof(bool), typeof(SimpleButtonsAppearanceHelper));
    }
}
