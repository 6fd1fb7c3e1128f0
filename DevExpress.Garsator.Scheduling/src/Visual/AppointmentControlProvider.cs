/*
 * Tracks which appointment control an owner element points to and relays that control's property
 * changes to the owner. The owner's DependencyPropertyChanged event is watched for
 * AppointmentControlProperty, and each new value is stored in AppointmentControl. The setter
 * detaches from the previous control, runs the loaded callback on the new one, and subscribes to
 * its DependencyPropertyChanged through a weak handler. Every later change on the current control
 * is forwarded to the property-changed callback together with that control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Utils;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.Visual {
    internal class AppointmentControlProvider<TOwner> where TOwner : FrameworkElement, INotifyDependencyPropertyChanged {
        private readonly TOwner owner;
        private readonly Action<AppointmentControlBase> onAppointmentControlLoaded;
        private readonly Action<AppointmentControlBase, DependencyPropertyChangedEventArgs> onAppointmentControlPropertyChanged;
        /// <summary>
        /// Kept so the subscription on the current control can be removed when the owner switches
        /// to another control or clears it.
        /// </summary>
        private WeakEventHandler<AppointmentControlProvider<TOwner>, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler> dependencyPropertyChangedHandler;
        private AppointmentControlBase appointmentControl;

        private AppointmentControlBase AppointmentControl {
            get { return appointmentControl; }
            // The setter hands the previous value to OnAppointmentControlChanged, which rewires
            // the subscriptions.
            set { NotifyPropertyChangedHelper.SetProperty(ref appointmentControl, value, null, OnAppointmentControlChanged); }
        }

        public AppointmentControlProvider(TOwner owner, Action<AppointmentControlBase> onAppointmentControlLoaded, Action<AppointmentControlBase, DependencyPropertyChangedEventArgs> onAppointmentControlPropertyChanged) {
            this.owner = owner;
            this.onAppointmentControlLoaded = onAppointmentControlLoaded;
            this.onAppointmentControlPropertyChanged = onAppointmentControlPropertyChanged;
            this.owner.DependencyPropertyChanged += OnOwnerDependencyPropertyChanged;
        }
        void OnOwnerDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if(e.Property == AppointmentControlBase.AppointmentControlProperty) {
                AppointmentControl = (AppointmentControlBase)e.NewValue;
            }
        }
        void OnAppointmentControlChanged(AppointmentControlBase oldValue) {
            if(oldValue != null && dependencyPropertyChangedHandler != null) {
                // Detaching first means a replaced control no longer reaches the callback. The
                // handler is dropped, so a null new value leaves nothing attached.
                oldValue.DependencyPropertyChanged -= dependencyPropertyChangedHandler.Handler;
                dependencyPropertyChangedHandler = null;
            }
            if(AppointmentControl == null)
                return;
            // The loaded callback runs before the subscription is made, so property changes raised
            // inside it are not forwarded.
            onAppointmentControlLoaded(AppointmentControl);
            // The handler targets this provider and carries its own detach action, which removes
            // it from whichever control raised the event.
            dependencyPropertyChangedHandler = new WeakEventHandler<AppointmentControlProvider<TOwner>, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler>(this, (x, s, e) => x.OnAppointmentControlDependencyPropertyChanged(s, e), (wh, o) => ((AppointmentControlBase)o).DependencyPropertyChanged -= wh.Handler, wh => new DependencyPropertyChangedEventHandler(wh.OnEvent));
            AppointmentControl.DependencyPropertyChanged += dependencyPropertyChangedHandler.Handler;
        }
        void OnAppointmentControlDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Forwards the stored control, not the sender.
            onAppointmentControlPropertyChanged(AppointmentControl, e);
        }
    }
}
