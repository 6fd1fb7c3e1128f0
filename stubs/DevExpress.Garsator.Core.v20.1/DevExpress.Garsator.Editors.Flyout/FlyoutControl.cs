// Stand-in for the control suite's flyout (absent framework).
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors.Flyout.Native;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Editors.Flyout {
    public class FlyoutControl : ContentControl {
        public bool StaysOpen { get; set; }
        protected Popup Popup { get; }
        /// <summary>
        /// Setting IsOpen here opens nothing, unlike the suite's flyout.
        /// </summary>
        public bool IsOpen { get; set; }
        public FlyoutSettings Settings { get; set; }
        public UIElement PlacementTarget { get; set; }
    }
}
