/*
 * Trigger extension for ThemedSplashScreen with no members of its own; everything comes from
 * SplashScreenWindowTriggerExtension.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class ThemedSplashScreenTriggerExtension : SplashScreenWindowTriggerExtension {
	}
}
