/*
 * Two day-view layouts that split the scroll area width into equal cells and differ in where group
 * separators go: one puts them between resources, the other between days.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class DayViewGroupByResourceControl : DayViewControlBase {
        static DayViewGroupByResourceControl() {
            DependencyPropertyRegistrator<DayViewGroupByResourceControl>.New()
                .OverrideDefaultStyleKey();
        }
        /// <summary>
        /// With resource grouping, the width of ResourcesPerPage-1 separators is removed first.
        /// Width 1000, separator 10, 3 resources and 2 days give (1000-20)/3/2 ≈ 163.3; without
        /// resource grouping the result is 1000/2 = 500 per day.
        /// </summary>
        protected override double CalculateCellWidth() {
            double width = ScrollAreaWidth;
            if (View.Scheduler.ActualGroupType == SchedulerGroupType.Resource) {
                width = width - View.GroupSeparatorSize * (View.ResourcesPerPage - 1);
                return width / View.ResourcesPerPage / VisualData.DayCount;
            }
            return width / VisualData.DayCount;
        }
    }
    public class DayViewGroupByDateControl : DayViewControlBase {
        static DayViewGroupByDateControl() {
            DependencyPropertyRegistrator<DayViewGroupByDateControl>.New()
                .OverrideDefaultStyleKey();
        }
        protected override double CalculateCellWidth() {
            double width = ScrollAreaWidth;
            // Here separators sit between days. Width 1000, separator 10, 2 days and 3 resources
            // give (1000-10)/3/2 = 165.
            width = width - View.GroupSeparatorSize * (VisualData.DayCount - 1);
            return width / View.ResourcesPerPage / VisualData.DayCount;
        }
        protected override double GetActualHorizontalScrollOffset(System.Windows.Controls.ScrollChangedEventArgs e) {
            // Clamps the offset to ExtentWidth - ViewportWidth; extent 1200, viewport 1000 and
            // offset 250 yield 200.
            if (e.HorizontalOffset > e.ExtentWidth - e.ViewportWidth)
                return e.ExtentWidth - e.ViewportWidth;
            return e.HorizontalOffset;
        }
    }
}
