/*
 * Resolves the appointment view model behind an owner element and keeps the owner's bindings
 * pointed at it. The source comes from Content when the owner is a ContentPresenter and from
 * DataContext otherwise. SetSource accepts a view model directly, a RowData whose Row holds it, or
 * a GridCellData reached through RowData.Row, and uses a one-way binder for the indirect cases.
 * Each change of AppointmentViewModel disposes the owner's previous binder. It then either calls
 * clearBindings for null, or builds a new binder and hands it to setupBindings.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Utils;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Visual {
    internal class AppointmentViewModelProvider<TOwner> where TOwner : FrameworkElement, INotifyDependencyPropertyChanged {
        /// <summary>
        /// Property names used as binding paths: RowData on GridCellData and Row on RowData.
        /// </summary>
        private static string GridCellData_RowData = ExpressionHelper.GetPropertyName<RowData>(() => ((GridCellData)null).RowData);
        private static string RowData_Row = ExpressionHelper.GetPropertyName<object>(() => ((RowData)null).Row);

        private readonly TOwner owner;
        private readonly Action<IDataBinder<TOwner>> setupBindings;
        private readonly Action clearBindings;
        private AppointmentViewModel appointmentViewModel;
        private IDataBinder<AppointmentViewModelProvider<TOwner>> binderToVM;
        private IDataBinder<TOwner> binder;

        public AppointmentViewModel AppointmentViewModel {
            get { return appointmentViewModel; }
            private set { NotifyPropertyChangedHelper.SetProperty(ref appointmentViewModel, value, null, OnAppointmentViewModelChanged); }
        }

        public AppointmentViewModelProvider(TOwner owner, Action<IDataBinder<TOwner>> setupBindings, Action clearBindings = null) {
            this.owner = owner;
            this.setupBindings = setupBindings;
            this.clearBindings = clearBindings;
            if (this.owner is ContentPresenter)
                ((INotifyDependencyPropertyChanged)this.owner).DependencyPropertyChanged += (s, e) => {
                    if(e.Property == ContentPresenter.ContentProperty)
                        SetSource(e.NewValue);
                };
            else
                this.owner.DataContextChanged += (s, e) => SetSource(e.NewValue);
        }
        void SetSource(object source) {
            if(binderToVM != null)
                binderToVM.Dispose();
            // Resetting to null first means any other source type, including null, ends with no
            // view model and cleared bindings. Even a repeat of the current view model tears the
            // bindings down and rebuilds them.
            AppointmentViewModel = null;
            if(source is AppointmentViewModel) {
                AppointmentViewModel = (AppointmentViewModel)source;
            } else if(source is RowData) {
                // The setter casts with as, so a row that is not an AppointmentViewModel leaves
                // the property null.
                binderToVM = DataBinder.New(this, source, true, true).BindOneWay(null, new[] { RowData_Row }, (x, v) => x.AppointmentViewModel = v as AppointmentViewModel, null, true);
            } else if(source is GridCellData) {
                // Two-step path: the cell's RowData first, then that row data's Row.
                binderToVM = DataBinder.New(this, source, true, true).BindOneWay(null, new[] { GridCellData_RowData, RowData_Row }, (x, v) => x.AppointmentViewModel = v as AppointmentViewModel, null, true);
            }
        }
        void OnAppointmentViewModelChanged(AppointmentViewModel oldValue) {
            if(binder != null)
                binder.Dispose();
            binder = null;
            if(AppointmentViewModel == null && clearBindings != null) {
                clearBindings();
                return;
            }
            // A non-null view model with no setupBindings callback leaves the owner without a
            // binder.
            if(AppointmentViewModel != null && setupBindings != null) {
                binder = DataBinder.New(owner, AppointmentViewModel, true, true);
                setupBindings(binder);
            }
        }
    }
}
