/*
 * A flyout whose StaysOpen starts out false, and which exposes the base popup to code in this
 * assembly and to subclasses.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Garsator.Editors.Flyout;
namespace DevExpress.Garsator.Accordion {
    public class AccordionFlyoutControl : FlyoutControl {
        public AccordionFlyoutControl() {
            StaysOpen = false;
        }
        protected internal Popup Popup { get { return base.Popup; } }
    }
}
