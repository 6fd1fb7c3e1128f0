/*
 * Exposes DropMarker's Orientation and Position dependency properties as typed members of a
 * ControlStyle. Each value property reads through GetValue, passing the DropMarker dependency
 * property and the DropMarker type, and writes through SetValue. Its _Source twin holds a
 * MarkupExtension for the same dependency property through GetSource_ and SetSource.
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
    public class DropMarkerStyle : ControlStyle
    {
        /// <summary>
        /// Supplies DropMarker as the target type. Every attribute and GetValue call below also
        /// names DropMarker, so these must change together.
        /// </summary>
        protected override Type GetTargetType() {
            return typeof(DropMarker);
        }
        [DXTypedStyleDescription(typeof(DropMarker), "Orientation")]
        public Orientation Orientation {
            get { return GetValue<Orientation>(DropMarker.OrientationProperty, typeof(DropMarker)); }
            set { SetValue(DropMarker.OrientationProperty, value); }
        }
        [DXTypedStyleDescription(typeof(DropMarker), "Orientation")]
        public MarkupExtension Orientation_Source {
            get { return GetSource_(DropMarker.OrientationProperty); }
            set { SetSource(DropMarker.OrientationProperty, value); }
        }
        [DXTypedStyleDescription(typeof(DropMarker), "Position")]
        public DropPosition Position {
            get { return GetValue<DropPosition>(DropMarker.PositionProperty, typeof(DropMarker)); }
            set { SetValue(DropMarker.PositionProperty, value); }
        }
        [DXTypedStyleDescription(typeof(DropMarker), "Position")]
        public MarkupExtension Position_Source {
            get { return GetSource_(DropMarker.PositionProperty); }
            set { SetSource(DropMarker.PositionProperty, value); }
        }
    }
}
#pragma warning restore 1591
