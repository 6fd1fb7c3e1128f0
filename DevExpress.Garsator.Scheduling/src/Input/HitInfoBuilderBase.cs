/*
 * Base for hit testers that fill a new SchedulerHitInfoCollection for a point through the
 * subclass's BuildCore. BuildDragDropHitInfo sets IsDragDropPerformed only for the length of its
 * call, so BuildCore can tell drag-drop queries from ordinary ones.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Input {
	abstract class HitInfoBuilderBase {
		internal bool IsDragDropPerformed;
		public SchedulerHitInfoCollection Build(SchedulerControl scheduler, System.Windows.Point hitPoint) {
			SchedulerHitInfoCollection result = new SchedulerHitInfoCollection();
			BuildCore(scheduler, hitPoint, result);
			return result;
		}
		internal SchedulerHitInfoCollection BuildDragDropHitInfo(SchedulerControl scheduler, System.Windows.Point hitPoint) {
			SchedulerHitInfoCollection result = new SchedulerHitInfoCollection();
			// The flag is reset after BuildCore returns, so a later call to Build sees false.
			this.IsDragDropPerformed = true;
			BuildCore(scheduler, hitPoint, result);
			this.IsDragDropPerformed = false;
			return result;
		}
		protected abstract void BuildCore(SchedulerControl scheduler, System.Windows.Point hitPoint, SchedulerHitInfoCollection hitInfoCollection);
	}
}
