/*
 * Shows a bar item only while the scheduler has exactly one selected appointment whose type is a
 * changed or deleted occurrence. The scheduler reaches the behavior through a binding to the
 * item's attached scheduler property. Its change callback moves the selection handler from the old
 * scheduler to the new one. Changes to the selection, and changes to the selected appointment's
 * Type, re-run the visibility check.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core.Native;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling.Common {
	public class RestoreDefaultStateVisibilityBehavior : Behavior<BarItem> {
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty SchedulerProperty;
		SchedulerControl Scheduler {
			get { return (SchedulerControl)GetValue(SchedulerProperty); }
			set { SetValue(SchedulerProperty, value); }
		}
		static RestoreDefaultStateVisibilityBehavior() {
			DependencyPropertyRegistrator<RestoreDefaultStateVisibilityBehavior>.New()
				.Register(x => x.Scheduler, out SchedulerProperty, (SchedulerControl)null, (x, oldValue, newValue) => { x.OnSchedulerChanged(oldValue, newValue); });
		}
		protected override void OnAttached() {
			base.OnAttached();
			// Binding to the item's attached scheduler property means a scheduler assigned to the
			// item after attach still reaches OnSchedulerChanged.
			BindingOperations.SetBinding(this, SchedulerProperty, new Binding() { Source = AssociatedObject, Path = new PropertyPath(SchedulerControl.SchedulerProperty) });
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			// Clearing the binding returns Scheduler to its null default, so the change callback
			// runs once more and unhooks the selection handler from the last scheduler.
			BindingOperations.ClearBinding(this, SchedulerProperty);
		}
		/// <summary>
		/// The old scheduler is unhooked before the new one is hooked, so only the current
		/// scheduler's selection drives visibility; the closing update also runs when the new value
		/// is null.
		/// </summary>
		void OnSchedulerChanged(SchedulerControl oldValue, SchedulerControl newValue) {
			if (oldValue != null) oldValue.SelectedAppointments.CollectionChanged -= OnSelectedAppointmentsCollectionChanged;
			if (newValue != null) newValue.SelectedAppointments.CollectionChanged += OnSelectedAppointmentsCollectionChanged;
			UpdateAppointment();
		}
		void OnSelectedAppointmentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			UpdateAppointment();
			// Only removed items are unhooked here; a newly selected single appointment is hooked
			// by the UpdateAppointment call above.
			if (e.OldItems != null)
				foreach (AppointmentItem item in e.OldItems.OfType<AppointmentItem>())
					item.PropertyChanged -= AppointmentPropertyChanged;
		}
		void UpdateAppointment() {
			if (AssociatedObject == null)
				return;
			SchedulerControl scheduler = SchedulerControl.GetScheduler(AssociatedObject);
			if (scheduler == null)
				return;
			// With zero or several selected appointments nothing is watched, and the visibility
			// check hides the item.
			if (scheduler.SelectedAppointments.Count != 1) {
				UpdateIsVisibly();
				return;
			}
			scheduler.SelectedAppointments[0].PropertyChanged += AppointmentPropertyChanged;
			UpdateIsVisibly();
		}
		void AppointmentPropertyChanged(object sender, PropertyChangedEventArgs e) {
			// Only Type feeds the visibility rule, so other property changes are ignored.
			if (e.PropertyName == "Type")
				UpdateIsVisibly();
		}
		void UpdateIsVisibly() {
			if (AssociatedObject == null)
				return;
			SchedulerControl scheduler = SchedulerControl.GetScheduler(AssociatedObject);
			if (scheduler == null)
				return;
			// Example: one selected appointment of type DeletedOccurrence makes the item visible;
			// two selected appointments, or one of any other type, hide it.
			AssociatedObject.IsVisible = (scheduler.SelectedAppointments.Count == 1 && (scheduler.SelectedAppointments[0].Type == AppointmentType.ChangedOccurrence || scheduler.SelectedAppointments[0].Type == AppointmentType.DeletedOccurrence));
		}
	}
}
