/*
 * Month-view layout that splits the scroll area height evenly among the view's weeks; 600 over 6
 * weeks gives rows 100 high.
 */
using System.Windows.Controls.Primitives;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class MonthViewGroupByResourceControl : MonthViewControlBase {
        static MonthViewGroupByResourceControl() {
            DependencyPropertyRegistrator<MonthViewGroupByResourceControl>.New()
                .OverrideDefaultStyleKey();
        }
        protected override double CalculateCellHeight() {
            double height = ScrollAreaHeight;
            return height / View.WeekCount;
        }
    }
}
