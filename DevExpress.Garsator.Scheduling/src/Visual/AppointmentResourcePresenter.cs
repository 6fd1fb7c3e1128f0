/*
 * Shows the appointment's resource captions joined with commas. It collapses when there are none
 * or when an agenda control hides resources. The list comes from a view-model binding and is
 * watched for collection changes. The show flag comes from the appointment control, where any
 * non-agenda control counts as showing.
 */
using DevExpress.Mvvm.Native;
using DevExpress.XtraScheduler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class AppointmentResourcePresenter : FastTextBlock, INotifyDependencyPropertyChanged {
		readonly AppointmentViewModelProvider<AppointmentResourcePresenter> vmProvider;
		readonly AppointmentControlProvider<AppointmentResourcePresenter> acProvider;
		IEnumerable<ResourceItem> aptResource;
		bool acShowResource;
		public AppointmentResourcePresenter() {
			vmProvider = new AppointmentViewModelProvider<AppointmentResourcePresenter>(this, binder =>
				binder.BindOneWay(null, new[] { SR.AppointmentViewModel.Resources }, (x, v) => {
					var old = aptResource;
					aptResource = v as IEnumerable<ResourceItem>;
					OnAptResourceChanged(old);
				}), null);
			acProvider = new AppointmentControlProvider<AppointmentResourcePresenter>(this, x => Update(x), (x, e) => {
				if (e.Property == AgendaAppointmentControl.ActualShowResourceProperty) Update(x);
			});
		}
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			DependencyPropertyChanged?.Invoke(this, e);
		}
		/// <summary>
		/// Moves the collection-change handler from the old list to the new one, so edits to the
		/// current list refresh the text.
		/// </summary>
		void OnAptResourceChanged(IEnumerable<ResourceItem> oldValue) {
			if (oldValue is INotifyCollectionChanged oldCollection) oldCollection.CollectionChanged -= OnAptResourceCollectionChanged;
			if (aptResource is INotifyCollectionChanged newCollection) newCollection.CollectionChanged += OnAptResourceCollectionChanged;
			Update();
		}
		void OnAptResourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			Update();
		}
		void Update(AppointmentControlBase ac) {
			if(ac is AgendaAppointmentControl agenda)
				acShowResource = agenda.ActualShowResource;
			else
				acShowResource = true;
			Update();
		}
		void Update() {
			// acShowResource stays false until the control provider first calls Update(ac), so the
			// presenter stays collapsed until then.
			if(!acShowResource || aptResource == null || !aptResource.Any()) {
				Visibility = Visibility.Collapsed;
				return;
			}
			Visibility = Visibility.Visible;
			// Captions A, B and C become "A, B, C". The Any check above keeps Aggregate from ever
			// seeing an empty sequence.
			Text = aptResource.Select(x=>x.Caption).Aggregate((x, y) => string.Format("{0}, {1}", x,y));
		}
	}
}
