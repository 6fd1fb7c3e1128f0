/*
 * Ordered list of hit infos, filled through Add and queried through FindHitInfo or the indexer.
 * Outside the assembly only enumeration is visible.
 */
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerHitInfoCollection : IEnumerable<ISchedulerHitInfo> {
		readonly List<ISchedulerHitInfo> items = new List<ISchedulerHitInfo>();
		internal ISchedulerHitInfo this[int index] { get { return items[index]; } }
		internal int Count { get { return items.Count; } }
		/// <summary>
		/// types is a flag mask. The method returns the first item in insertion order whose type
		/// shares any bit with it, so a mask combining two types matches an item of either. It
		/// returns null for an empty collection or when nothing matches.
		/// </summary>
		internal ISchedulerHitInfo FindHitInfo(SchedulerHitTestType types) {
			int count = Count;
			for (int i = 0; i < count; i++) {
				ISchedulerHitInfo hitInfo = items[i];
				if ((hitInfo.HitTestType & types) != 0)
					return hitInfo;
			}
			return null;
		}
		internal void Add(ISchedulerHitInfo info) {
			this.items.Add(info);
		}
		#region IEnumerable<ISchedulerHitInfo> methods
		IEnumerator<ISchedulerHitInfo> IEnumerable<ISchedulerHitInfo>.GetEnumerator() {
			return items.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return items.GetEnumerator();
		}
		#endregion
	}
}
