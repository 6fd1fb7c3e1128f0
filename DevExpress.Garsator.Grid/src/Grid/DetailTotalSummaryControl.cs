/*
 * Two summary controls share DetailSummaryControlBase. Each differs only in the type it passes to
 * SetDefaultStyleKey, so each can be given its own default style.
 */
using System.Windows;
using System.Windows.Markup;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
    public class DetailTotalSummaryControl : DetailSummaryControlBase {
        public DetailTotalSummaryControl() {
            this.SetDefaultStyleKey(typeof(DetailTotalSummaryControl));
        }
    }
    public class DetailFixedTotalSummaryControl : DetailSummaryControlBase {
        public DetailFixedTotalSummaryControl() {
            this.SetDefaultStyleKey(typeof(DetailFixedTotalSummaryControl));
        }
    }
}
