/*
 * Two controls for detail tab headers: one only passes its own type to SetDefaultStyleKey, and the
 * other is a content control that passes its measured size through DXArranger.Ceiling.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Utils;
namespace DevExpress.Garsator.Grid {
    public class DetailTabHeadersControl : DetailTabHeadersControlBase {
        public DetailTabHeadersControl() {
            this.SetDefaultStyleKey(typeof(DetailTabHeadersControl));
        }
    }
    public class DetailTabHeaderContentControl : ContentControl {
        public DetailTabHeaderContentControl() {
            this.SetDefaultStyleKey(typeof(DetailTabHeaderContentControl));
        }
        /// <summary>
        /// The base desired size goes through DXArranger.Ceiling before it reaches the layout
        /// system.
        /// </summary>
        protected override Size MeasureOverride(Size constraint) {
            return DXArranger.Ceiling(base.MeasureOverride(constraint));
        }
    }
}
