/*
 * Trigger extension for SplashScreenBorder that adds nothing to BorderTriggerExtension.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows.Controls.TypedStyles;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class SplashScreenBorderTriggerExtension : BorderTriggerExtension {
	}
}
