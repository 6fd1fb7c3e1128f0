/*
 * Retargets the BorderStyle base to ThemedBorder by overriding GetTargetType. It declares no
 * properties, so any typed property it offers comes from BorderStyle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using DevExpress.Garsator.TypedStyles;
using DevExpress.Garsator.Core;
using System.Windows.Markup;
#pragma warning disable 1591
namespace DevExpress.Garsator.Core.TypedStyles
{
    public class ThemedBorderStyle : BorderStyle
    {
        protected override Type GetTargetType() {
            return typeof(ThemedBorder);
        }
    }
}
#pragma warning restore 1591
