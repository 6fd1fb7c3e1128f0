/*
 * Keeps the cell selection (time range and resource) consistent between this controller and the
 * scheduler's SelectedInterval, SelectedResource and SelectedResourceSource properties.
 * Programmatic changes coerce the input to the active view, write the properties with
 * SetCurrentValue while lock flags make the matching On...Changed handlers return early, and then
 * queue an UpdateCellSelection change. Changes arriving through those handlers are coerced too,
 * and written back when coercion altered them. FreezeSelectionWhileDo blocks SetSelection and
 * ContinueSelection while an action runs.
 */
namespace DevExpress.Garsator.Scheduling.Internal {
	using System;
	using System.Linq;
	using System.Windows;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.Native;
	using DevExpress.XtraScheduler;
	using DevExpress.Garsator.Grid.Native;
	using DevExpress.XtraScheduler.Native;
	public class CellSelectionController {
		/// <summary>
		/// Each lock flag makes the matching On...Changed handler return early while this class
		/// writes that property itself.
		/// </summary>
		bool lockSelectedInterval;
		bool lockSelectedResource;
		bool lockSelectedResourceSource;
		bool allowMultiSelect;
		/// <summary>
		/// Set only inside FreezeSelectionWhileDo.
		/// </summary>
		bool lockSelectionChanges;
		protected SchedulerControl Scheduler { get; private set; }
		internal DateTimeRange SelectedInterval { get; set; }
		internal ResourceItem SelectedResource { get; private set; }
		/// <summary>
		/// Anchor for ContinueSelection; set by SetSelection and the interval handler, but not by
		/// ContinueSelection.
		/// </summary>
		internal DateTime SelectionStart { get; private set; }
		internal bool AllowMultiSelect {
			get { return allowMultiSelect; }
			set {
				if(allowMultiSelect == value)
					return;
				allowMultiSelect = value;
			}
		}
		public CellSelectionController(SchedulerControl scheduler) {
			Scheduler = scheduler;
			allowMultiSelect = scheduler.AllowCellMultiSelect;
			// Starts with the empty-resource placeholder rather than null.
			SelectedResource = ResourceItemEmpty.Resource;
		}
		internal bool SetSelection(DateTimeRange interval, ResourceItem resource) {
			if(lockSelectionChanges)
				return true;
			DateTimeRange newSelectedInterval = CoerceSelectedInterval(interval);
			ResourceItem selectedResource = CoerceSelectionResource(resource);
			object selectedResourceSource = selectedResource.SourceObject;
			// When interval, resource and source already match the scheduler, nothing is written
			// or queued and false is returned.
			if(newSelectedInterval == Scheduler.SelectedInterval && ReferenceEquals(selectedResource, Scheduler.SelectedResource) && ReferenceEquals(selectedResourceSource, Scheduler.SelectedResourceSource))
				return false;
			// Flags are raised before the writes so the handlers ignore these property changes.
			lockSelectedInterval = true;
			lockSelectedResource = true;
			lockSelectedResourceSource = true;
			Scheduler.SetCurrentValue(SchedulerControl.SelectedIntervalProperty, newSelectedInterval);
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceProperty, selectedResource);
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceSourceProperty, selectedResourceSource);
			SelectedInterval = newSelectedInterval;
			SelectedResource = selectedResource;
			SelectionStart = newSelectedInterval.Start;
			lockSelectedInterval = false;
			lockSelectedResource = false;
			lockSelectedResourceSource = false;
			NotifyChanged();
			return true;
		}
		internal bool SetSelection(DateTimeRange interval) {
			if(lockSelectionChanges)
				return true;
			DateTimeRange newSelectedInterval = CoerceSelectedInterval(interval);
			if(newSelectedInterval == Scheduler.SelectedInterval)
				return false;
			SetSelectedIntervalCore(newSelectedInterval);
			SelectedInterval = newSelectedInterval;
			SelectionStart = newSelectedInterval.Start;
			NotifyChanged();
			return true;
		}
		public virtual void ContinueSelection(DateTimeRange interval, bool treatAsCellRange = false) {
			if(lockSelectionChanges)
				return;
			if(!AllowMultiSelect) {
				SetSelection(interval);
				return;
			}
			// With treatAsCellRange the anchor is rounded from a range as long as the new
			// interval, otherwise from a one-tick range.
			TimeSpan roundingDuration = treatAsCellRange ? interval.Duration : TimeSpan.FromTicks(1);
			DateTimeRange roundedSelectedInterval = RoundSelectedInterval(SelectedInterval.Start, SelectedInterval.Start + roundingDuration);
			DateTimeRange intersectRange = DateTimeRangeHelper.IntersectWithoutBounds(roundedSelectedInterval, interval);
			DateTimeRange updatedSelectedInterval;
			// Overlap gives the union; an interval after the anchor gives anchor start to interval
			// end; one before gives interval start to anchor end. With anchor 10:00–10:30,
			// 12:00–12:30 yields 10:00–12:30 and 8:00–8:30 yields 8:00–10:30.
			if(!intersectRange.IsEmpty) {
				updatedSelectedInterval = interval.Union(roundedSelectedInterval);
			} else if(interval.Start >= roundedSelectedInterval.End) {
				updatedSelectedInterval = new DateTimeRange(roundedSelectedInterval.Start, interval.End);
			} else {
				updatedSelectedInterval = new DateTimeRange(interval.Start, roundedSelectedInterval.End);
			} 
			DateTimeRange newSelectedInterval = CoerceSelectedInterval(updatedSelectedInterval);
			if(newSelectedInterval == Scheduler.SelectedInterval)
				return;
			// Only the scheduler property changes; SelectedInterval and SelectionStart stay put,
			// so repeated calls keep extending from the same anchor.
			SetSelectedIntervalCore(newSelectedInterval);
			NotifyChanged();
		}
		internal bool ChangeSelectedResource(ResourceItem resource) {
			resource = CoerceSelectionResource(resource);
			object selectedResourceSource = resource.SourceObject;
			if(ReferenceEquals(resource, Scheduler.SelectedResource) && ReferenceEquals(selectedResourceSource, Scheduler.SelectedResourceSource))
				return false;
			lockSelectedResource = true;
			lockSelectedResourceSource = true;
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceProperty, resource);
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceSourceProperty, resource.SourceObject);
			SelectedResource = resource;
			lockSelectedResource = false;
			lockSelectedResourceSource = false;
			NotifyChanged();
			return true;
		}
		internal virtual void OnSelectedIntervalChanged(DateTimeRange oldValue, DateTimeRange newValue) {
			if(lockSelectedInterval)
				return;
			SelectedInterval = CoerceSelectedInterval(newValue);
			SelectionStart = SelectedInterval.Start;
			// When coercion altered the value the corrected one is written back without notifying
			// here; otherwise the change is queued.
			if(SelectedInterval != newValue)
				Scheduler.SetCurrentValue(SchedulerControl.SelectedIntervalProperty, SelectedInterval);
			else
				NotifyChanged();
		}
		internal virtual void OnSelectedResourceChanged(ResourceItem oldValue, ResourceItem newValue) {
			if(lockSelectedResource)
				return;
			SelectedResource = CoerceSelectionResource(newValue);
			if(!SelectedResource.Equals(newValue))
				Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceProperty, SelectedResource);
			else {
				// Locked so writing the source does not run OnSelectedResourceSourceChanged and
				// set the resource again.
				lockSelectedResourceSource = true;
				Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceSourceProperty, SelectedResource.SourceObject);
				lockSelectedResourceSource = false;
				NotifyChanged();
			}
		}
		internal virtual void OnSelectedResourceSourceChanged(object oldValue, object newValue) {
			if(lockSelectedResourceSource)
				return;
			// Maps the source object back to its resource item before setting the resource
			// property.
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceProperty, Scheduler.GetResourceItemBySourceObject(newValue));
		}
		internal void FreezeSelectionWhileDo(Action action) {
			lockSelectionChanges = true;
			try {
				action();
			}
			finally {
				// Released in finally, so an exception in the action does not leave selection
				// frozen.
				lockSelectionChanges = false;
			}
		}
		internal void NotifyChanged() {
			Scheduler.QueueOrRunApplyChanges(SchedulerChangeActions.UpdateCellSelection);
		}
		internal virtual DateTimeRange CoerceSelectedInterval(DateTimeRange interval) {
			if(Scheduler == null || Scheduler.ActiveView == null)
				return interval;
			// An invalid range becomes one tick long at its start, then it is rounded, clipped to
			// visible intervals, replaced by the view default if empty, and limited if the view
			// has a limit interval.
			if(!interval.IsValid)
				interval = new DateTimeRange(interval.Start, interval.Start.AddTicks(1));
			SchedulerViewBase view = Scheduler.ActiveView as SchedulerViewBase;
			if(view == null)
				return interval;
			DateTimeRange newSelectedInterval = view.RoundSelectedInterval(interval);
			if(view.CanIntersectWithVisibleIntervals(newSelectedInterval))
				newSelectedInterval = view.IntersectWithVisibleIntervals(newSelectedInterval);
			if(newSelectedInterval.IsEmpty)
				newSelectedInterval = view.CreateDefaultSelectedInterval();
			if(!view.HasLimitInterval)
				return newSelectedInterval;
			return LimitIntervalHelper.CoerceSelectedInterval(view, newSelectedInterval);
		}
		internal virtual ResourceItem CoerceSelectionResource(ResourceItem resource) {
			// No view or a null resource yields the empty placeholder.
			if(Scheduler == null || Scheduler.ActiveView == null || resource == null)
				return ResourceItemEmpty.Resource;
			var visibleResources = Scheduler.VisibleResources;
			if(visibleResources.Contains(resource))
				return resource;
			// Falls back to the first visible resource at or after this one's position, else the
			// nearest visible one before it. With items [A, B hidden, C], B yields C, or A if C is
			// hidden too; an unknown resource starts from index 0.
			if(visibleResources.Count > 0) {
				int resourceIndex = Scheduler.ResourceItems.IndexOf(resource);
				if(resourceIndex < 0)
					resourceIndex = 0;
				ResourceItem selectedResource = Scheduler.ResourceItems.Skip(resourceIndex).FirstOrDefault(x => x.Visible);
				if(selectedResource == null)
					selectedResource = Scheduler.ResourceItems.Take(resourceIndex).Reverse().FirstOrDefault(x => x.Visible) ?? ResourceItemEmpty.Resource;
				return selectedResource;
			}
			return ResourceItemEmpty.Resource;
		}
		protected virtual DateTimeRange RoundSelectedInterval(DateTime selectionStart, DateTime selectionEnd) {
			DateTimeRange interval = new DateTimeRange(selectionStart, selectionEnd);
			if(Scheduler == null || Scheduler.ActiveView == null)
				return interval;
			return Scheduler.ActiveView?.RoundSelectedInterval(interval) ?? interval;
		}
		internal void ClearSelection() {
			// Runs frozen, so SetSelection calls triggered during the clear are ignored.
			FreezeSelectionWhileDo(() => {
				lockSelectedInterval = true;
				Scheduler.SetCurrentValue(SchedulerControl.SelectedIntervalProperty, DateTimeRange.Empty);
				SelectedInterval = DateTimeRange.Empty;
				SelectionStart = DateTimeRange.Empty.Start;
				ClearSelectedResource();
				lockSelectedInterval = false;
				NotifyChanged();
			});
		}
		internal void ClearSelectedResource() {
			// When grouped, a selected resource that is still visible is kept. Otherwise it
			// becomes the first visible resource when grouped, or the empty placeholder with a
			// null source when not.
			if(Scheduler.ActualGroupType != SchedulerGroupType.None && Scheduler.VisibleResources.Contains(SelectedResource) && SelectedResource.Visible)
				return;
			ResourceItem resourceItem = ResourceItemEmpty.Resource;
			object resourceSource = null;
			if(Scheduler.ActualGroupType != SchedulerGroupType.None) {
				resourceItem = Scheduler.VisibleResources.FirstOrDefault() ?? ResourceItemEmpty.Resource;
				resourceSource = resourceItem.SourceObject;
			}
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceProperty, resourceItem);
			Scheduler.SetCurrentValue(SchedulerControl.SelectedResourceSourceProperty, resourceSource);
			SelectedResource = resourceItem;
		}
		internal virtual void SetSelectedIntervalCore(DateTimeRange value) {
			// Locked so OnSelectedIntervalChanged does not coerce and reset SelectionStart for
			// this write.
			lockSelectedInterval = true;
			Scheduler.SetCurrentValue(SchedulerControl.SelectedIntervalProperty, value);
			lockSelectedInterval = false;
		}
	}
}
