/*
 * Typed style for ThemedSplashScreen that adds no properties and only retargets the splash screen
 * window style to that type.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class ThemedSplashScreenStyle : SplashScreenWindowStyle {
		protected override Type GetTargetType() {
			return typeof(ThemedSplashScreen);
		}
	}
}
