/*
 * An empty subclass of BorderTriggerExtension: it declares no members, so everything it offers
 * comes from BorderTriggerExtension.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using DevExpress.Garsator.TypedStyles;
using DevExpress.Garsator.Core;
using System.Windows.Markup;
#pragma warning disable 1591
namespace DevExpress.Garsator.Core.TypedStyles
{
    public class ThemedBorderTriggerExtension : BorderTriggerExtension
    {
    }
}
#pragma warning restore 1591
