/*
 * Keeps the scheduler's appointment selection in an observable collection and copies every change
 * into the active view's appointment view models as their IsSelected flag. The selection can be
 * mirrored two-way into an external list through a collection binding that converts between source
 * objects and appointment items. Outside list views, occurrences are matched by pattern and
 * recurrence index rather than by reference. The selection can be saved as links (pattern id plus
 * index, or a weak source object plus id) and restored later by resolving them again, and filter
 * methods prune selected items outside given resources or time intervals.
 */
namespace DevExpress.Garsator.Scheduling.Internal {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Collections.Specialized;
	using DevExpress.Mvvm;
	using DevExpress.XtraScheduler;
	using DevExpress.XtraScheduler.Native;
	using DevExpress.Utils;
	using DevExpress.Mvvm.Native;
	using DevExpress.Garsator.Scheduling.VisualData;
	internal class AppointmentItemSelectionController {
		SchedulerControl scheduler;
		DXObservableCollection<AppointmentItem> selectedAppointments;
		/// <summary>
		/// External list mirrored with selectedAppointments; a binding exists only after this is
		/// set and the scheduler has data.
		/// </summary>
		IList selectedAppointmentsSource;
		bool allowAppointmentMultiSelect;
		/// <summary>
		/// Handle of the live two-way binding; it is disposed and nulled whenever the source list
		/// changes, so UpdateSelectionBinding can build a new one.
		/// </summary>
		IDisposable selectedAppointmentsBinding;
		/// <summary>
		/// Filled by SaveSelectedAppointments, then read and nulled by RestoreSelectedAppointments,
		/// so a restore with no prior save does nothing.
		/// </summary>
		List<AppointmentItemLink> savedSelection;
		/// <summary>
		/// Second selection exchanged with the current one by SwitchSelection; starts empty.
		/// </summary>
		List<AppointmentItem> cachedSelectedAppointments;
		/// <summary>
		/// Reference to a selected appointment that is resolved again later; Create uses the
		/// occurrence form only for Occurrence items and the id/source form for every other type.
		/// </summary>
		abstract class AppointmentItemLink {
			public abstract AppointmentItem GetAppointment(SchedulerControl scheduler);
			static public AppointmentItemLink Create(AppointmentItem apt) {
				if(apt.Type == AppointmentType.Occurrence) 
					return new OccurrenceItemLink(apt);
				return new NormalAppointmentItemLink(apt);
			}
			public AppointmentItemLink(AppointmentItem item) {
			}
		}
		class OccurrenceItemLink : AppointmentItemLink {
			public OccurrenceItemLink(AppointmentItem apt) : base(apt) {
				RecurrenceIndex = apt.RecurrenceIndex;
				RecurrenceId = apt.RecurrenceInfoId;
			}
			int RecurrenceIndex { get; set; }
			object RecurrenceId { get; set; }
			/// <summary>
			/// Resolves by looking up the pattern by its stored id and asking for the occurrence or
			/// exception at the stored index; yields null when there is no data source or the
			/// pattern is gone.
			/// </summary>
			public override AppointmentItem GetAppointment(SchedulerControl scheduler) {
				DataSource ds = scheduler.DataSource;
				if(ds == null)
					return null;
				AppointmentItem recurrenceAppointment = scheduler.GetPattern(RecurrenceId);
				if(recurrenceAppointment == null)
					return null;
				return scheduler.GetOccurrenceOrException(recurrenceAppointment, RecurrenceIndex);
			}
		}
		class NormalAppointmentItemLink : AppointmentItemLink {
			public NormalAppointmentItemLink(AppointmentItem apt) : base(apt) {
				Id = apt.Id;
				// Held weakly, so the link does not keep the source object alive.
				SourceObject = new WeakReference(apt.SourceObject);
			}
			WeakReference SourceObject { get; set; }
			object Id { get; set; }
			public override AppointmentItem GetAppointment(SchedulerControl scheduler) {
				if(scheduler == null)
					return null;
				AppointmentItem result = null;
				// The source object is tried first; the id is the fallback when the object was
				// collected or no longer maps to an item.
				if(SourceObject.Target != null)
					result = scheduler.GetAppointmentItemBySourceObject(SourceObject.Target);
				if(result == null && Id != null)
					result = scheduler.GetAppointmentItemById(Id);
				return result;
			}
		}
		public AppointmentItemSelectionController(bool allowAppointmentMultiSelect, SchedulerControl control) {
			Guard.ArgumentNotNull(control, "control");
			this.allowAppointmentMultiSelect = allowAppointmentMultiSelect;
			scheduler = control;
			selectedAppointments = new DXObservableCollection<AppointmentItem>();
			// This handler refreshes the view models' IsSelected after every add, remove or clear.
			selectedAppointments.CollectionChanged += OnSelectedAppointmentsChanged;
			cachedSelectedAppointments = new List<AppointmentItem>();
		}
		public bool AllowAppointmentMultiSelect {
			get { return allowAppointmentMultiSelect; }
			set {
				if(allowAppointmentMultiSelect == value)
					return;
				allowAppointmentMultiSelect = value;
				// Turning multi-select off trims an existing selection down to its last item.
				ValidateMultiSelect();
			}
		}
		public DXObservableCollection<AppointmentItem> SelectedAppointments { get { return selectedAppointments; } }
		public IList SelectedAppointmentsSource {
			get { return selectedAppointmentsSource; }
			set {
				if(selectedAppointmentsSource == value)
					return;
				selectedAppointmentsSource = value;
				if(selectedAppointmentsBinding != null) {
					selectedAppointmentsBinding.Dispose();
					selectedAppointmentsBinding = null;
				}
				UpdateSelectionBinding();
			}
		}
		internal void UpdateSelectionBinding() {
			if(selectedAppointmentsSource == null)
				return;
			if(selectedAppointmentsBinding == null) {
				// Binding is deferred until the scheduler has a data source or items; a later call
				// creates it once they exist, and a null source leaves the selection unbound.
				if(scheduler.DataSource != null || scheduler.AppointmentItems.Any())
					selectedAppointmentsBinding = CollectionBindingHelper.Bind((IList<AppointmentItem>)selectedAppointments, ConvertToSelectedAppointmentItem, ConvertBackSelectedAppointmentItem, selectedAppointmentsSource, false, false);
			}
		}
		public void ClearSelection() {
			selectedAppointments.Clear();
		}
		internal void SwitchSelection() {
			// Exchanges the current and cached selections: cache {A} and current {B} end as cache
			// {B} and current {A}. The handler is detached during the swap, so view models are not
			// refreshed here.
			var oldSelection = new List<AppointmentItem>(cachedSelectedAppointments);
			cachedSelectedAppointments.Clear();
			cachedSelectedAppointments.AddRange(selectedAppointments);
			selectedAppointments.CollectionChanged -= OnSelectedAppointmentsChanged;
			selectedAppointments.Clear();
			selectedAppointments.AddRange(oldSelection);
			selectedAppointments.CollectionChanged += OnSelectedAppointmentsChanged;
		}
		internal void SelectAppointments(IEnumerable<AppointmentItem> appointments) {
			ClearSelection();
			selectedAppointments.AddRange(appointments);
		}
		internal void SelectSingleAppointment(AppointmentItem appointment) {
			ClearSelection();
			ContinueSelectionAppointment(appointment);
		}
		internal void ContinueSelectionAppointment(AppointmentItem appointment) {
			// In single-select mode the new item replaces the selection instead of joining it.
			if(!AllowAppointmentMultiSelect)
				selectedAppointments.Clear();
			selectedAppointments.Add(appointment);
		}
		internal void RemoveAppointmentSelection(AppointmentItem appointment) {
			// A null appointment throws through ValidateAppointment.
			int index = IndexOfSelectedAppointment(appointment);
			if(index != -1)
				selectedAppointments.RemoveAt(index);
		}
		internal bool IsAppointmentSelected(AppointmentItem appointment) {
			return IndexOfSelectedAppointment(appointment) >= 0;
		}
		internal void RemoveAppointmentsFromSelection(IEnumerable<AppointmentItem> appointments) {
			if(selectedAppointments.Count == 0) return;
			foreach(AppointmentItem appointment in appointments) {
				RemoveAppointmentFromSelection(appointment);
			}
		}
		internal void RemovePatternOccurrences(AppointmentItem pattern) {
			// Removes occurrences of the given pattern and also every selected item of type
			// Pattern; iterating backwards keeps RemoveAt from shifting unvisited indices.
			for(int i = selectedAppointments.Count - 1; i >= 0; i--)
				if(scheduler.GetPattern(selectedAppointments[i]) == pattern || selectedAppointments[i].Type == AppointmentType.Pattern)
					selectedAppointments.RemoveAt(i);
		}
		internal void UpdateSelectedAppointmentsByResources(IList<ResourceItem> visibleResources) {
			// A lone empty resource means there is nothing to filter by, so the selection is left
			// as is.
			if(visibleResources.Count == 1 && visibleResources[0] == ResourceItemEmpty.Resource)
				return;
			IEnumerable<object> resourceIds = visibleResources.Select(r => r.Id);
			for(int i = selectedAppointments.Count - 1; i >= 0; i--) {
				object aptResourceId = selectedAppointments[i].ResourceId;
				// Items without a resource id are kept, and an empty resource list removes
				// nothing. Visible ids {1, 2} with selected ids 1, 3 and null remove only the item
				// with id 3.
				if(aptResourceId != null && visibleResources.Count > 0 && !resourceIds.Contains(aptResourceId))
					selectedAppointments.RemoveAt(i);
			}
		}
		internal void UpdateSelectedAppointmentsByIntervals(TimeIntervalCollection visibleIntervals) {
			for(int i = selectedAppointments.Count - 1; i >= 0; i--) {
				bool intersectsWithVisibleInterval = false;
				foreach(TimeInterval visibleInterval in visibleIntervals) {
					// An appointment overlapping none of the visible intervals is removed; an
					// empty interval collection removes every selected item.
					if(visibleInterval.IntersectsWithExcludingBoundsEx(selectedAppointments[i].ToTimeInterval()))
						intersectsWithVisibleInterval = true;
				}
				if(!intersectsWithVisibleInterval)
					selectedAppointments.RemoveAt(i);
			}
		}
		internal void UpdateSelectedAppointmentsByInterval(TimeInterval interval) {
			for(int i = selectedAppointments.Count - 1; i >= 0; i--)
				if(!interval.IntersectsWithExcludingBoundsEx(selectedAppointments[i].ToTimeInterval()))
					selectedAppointments.RemoveAt(i);
		}
		internal void SaveSelectedAppointments() {
			// Links capture identity rather than item instances, so the selection survives items
			// being recreated.
			savedSelection = selectedAppointments.Select(x => AppointmentItemLink.Create(x)).ToList();
		}
		internal void RestoreSelectedAppointments() {
			if(savedSelection == null)
				return;
			// Links that no longer resolve are dropped and two links resolving to the same item
			// count once; the selection is then replaced and the saved links discarded, so each
			// save restores once.
			IEnumerable<AppointmentItem> appointments = savedSelection.Select(x => x.GetAppointment(scheduler)).Where(x => x != null).Distinct().ToList();
			SelectAppointments(appointments);
			savedSelection = null;
		}
		protected virtual IEnumerable<AppointmentViewModel> ObtainAllAppointmentViewModels() {
			// With no active view or visual data the sequence is empty and the change handler does
			// nothing.
			if(scheduler.ActiveView == null || scheduler.ActiveView.VisualData == null)
				return Enumerable.Empty<AppointmentViewModel>();
			return scheduler.ActiveView.VisualData.AllAppointments;
		}
		AppointmentItem ConvertToSelectedAppointmentItem(object arg) {
			// Reuses the item for this source object when one exists, otherwise creates one
			// through AppointmentItems.
			AppointmentItem item = scheduler.GetAppointmentItemBySourceObject(arg);
			if(item == null)
				item = scheduler.AppointmentItems.CreateAppointment(arg);
			return item;
		}
		object ConvertBackSelectedAppointmentItem(AppointmentItem arg) {
			return arg.SourceObject;
		}
		void OnSelectedAppointmentsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			IEnumerable<AppointmentViewModel> aptInfos = ObtainAllAppointmentViewModels();
			if(aptInfos == null)
				return;
			foreach(AppointmentViewModel aptInfo in aptInfos)
				aptInfo.IsSelected = IsAppointmentSelected(aptInfo.Appointment);
		}
		void ValidateMultiSelect() {
			int selectedAptCount = selectedAppointments.Count;
			if(allowAppointmentMultiSelect || selectedAptCount <= 1)
				return;
			// Removes all but the last item: with 4 selected, indices 2, 1 and 0 go, leaving the
			// item that was at index 3.
			for(int i = selectedAptCount - 2; i >= 0; i--)
				selectedAppointments.RemoveAt(i);
		}
		int IndexOfSelectedAppointment(AppointmentItem appointment) {
			ValidateAppointment(appointment);
			// In a ListView every type is found by reference. In other views normal and changed
			// occurrences match by reference, occurrences and deleted occurrences by pattern and
			// index, and any other type gives -1.
			if(scheduler.ActiveView is ListView)
				return selectedAppointments.IndexOf(appointment);
			if(appointment.Type == AppointmentType.Normal || appointment.Type == AppointmentType.ChangedOccurrence)
				return selectedAppointments.IndexOf(appointment);
			if(appointment.Type == AppointmentType.Occurrence || appointment.Type == AppointmentType.DeletedOccurrence)
				return IndexOfSelectedOccurrence(appointment);
			return -1;
		}
		int IndexOfSelectedOccurrence(AppointmentItem appointment) {
			AppointmentItem recurrencePattern = scheduler.GetPattern(appointment);
			// An occurrence whose pattern cannot be found is treated as not selected.
			if(recurrencePattern == null)
				return -1;
			int recurrenceIndex = appointment.RecurrenceIndex;
			for(int i = 0; i < selectedAppointments.Count; i++) {
				AppointmentItem apt = selectedAppointments[i];
				if(IsTheSameOccurrence(recurrencePattern, recurrenceIndex, apt))
					return i;
			}
			return -1;
		}
		bool IsTheSameOccurrence(AppointmentItem recurrencePattern, int recurrenceIndex, AppointmentItem occurrence) {
			return scheduler.GetPattern(occurrence) == recurrencePattern && occurrence.RecurrenceIndex == recurrenceIndex;
		}
		void ValidateAppointment(AppointmentItem appointment) {
			if(appointment == null)
				Exceptions.ThrowArgumentException("appointment", appointment);
		}
		void RemoveAppointmentFromSelection(AppointmentItem appointment) {
			int index = IndexOfSelectedAppointment(appointment);
			if(index != -1)
				selectedAppointments.RemoveAt(index);
			// Deselecting a pattern also drops its occurrences and any other selected pattern.
			if(appointment.Type == AppointmentType.Pattern)
				RemovePatternOccurrences(appointment);
		}
	}
}
