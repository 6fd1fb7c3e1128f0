/*
 * Expander whose measured width follows its child's desired width instead of the width the base
 * class reports, while the height still comes from the base measurement.
 */
using DevExpress.Garsator.Core;
using System.Windows;

namespace DevExpress.Garsator.Accordion.Native {
	public class AccordionExpander : DXExpander {
        protected override Size MeasureOverride(Size constraint) {
            var res = base.MeasureOverride(constraint);
            if(Child != null) {
                res.Width = Child.DesiredSize.Width;
            }
            return res;
        }
    }
}
