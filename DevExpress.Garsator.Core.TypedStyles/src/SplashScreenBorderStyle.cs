/*
 * Typed style that retargets the border style to SplashScreenBorder and adds no properties.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows.Controls.TypedStyles;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class SplashScreenBorderStyle : BorderStyle {
		protected override Type GetTargetType() {
			return typeof(SplashScreenBorder);
		}
	}
}
