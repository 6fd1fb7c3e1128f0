/*
 * Mirrors the value properties of DropMarkerStyle for a ControlTriggerExtension, reading
 * Orientation and Position through GetValue and writing them through SetValue, keyed by
 * DropMarker's dependency properties. Unlike the style class it has no _Source properties and no
 * GetTargetType override, so only literal values are set through this class.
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
    public class DropMarkerTriggerExtension : ControlTriggerExtension
    {
        [DXTypedStyleDescription(typeof(DropMarker), "Orientation")]
        public Orientation Orientation {
            get { return GetValue<Orientation>(DropMarker.OrientationProperty, typeof(DropMarker)); }
            set { SetValue(DropMarker.OrientationProperty, value); }
        }
        [DXTypedStyleDescription(typeof(DropMarker), "Position")]
        public DropPosition Position {
            get { return GetValue<DropPosition>(DropMarker.PositionProperty, typeof(DropMarker)); }
            set { SetValue(DropMarker.PositionProperty, value); }
        }
    }
}
#pragma warning restore 1591
