/*
 * Exposes the CellViewModel found in the owner's Content for ContentPresenter owners, or in its
 * DataContext otherwise, and binds the owner to it through the setupBindings callback. Each source
 * change disposes the previous binder before the new source is checked.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Visual {
    internal class CellViewModelProvider<TOwner> where TOwner : FrameworkElement, INotifyDependencyPropertyChanged {
        private readonly TOwner owner;
        private readonly Action<IDataBinder<TOwner>> setupBindings;
        private IDataBinder<TOwner> binder;

        public CellViewModel CellViewModel { get; private set; }

        public CellViewModelProvider(TOwner owner, Action<IDataBinder<TOwner>> setupBindings) {
            this.owner = owner;
            this.setupBindings = setupBindings;
            if(this.owner is ContentPresenter)
                ((INotifyDependencyPropertyChanged)this.owner).DependencyPropertyChanged += (s, e) => {
                    if(e.Property == ContentPresenter.ContentProperty)
                        SetSource(e.NewValue);
            };
            else
                this.owner.DataContextChanged += (s, e) => SetSource(e.NewValue);
        }
        void SetSource(object source) {
            if(binder != null)
                binder.Dispose();
            // Any source that is not a CellViewModel gives null here, and then no new binder is
            // created. There is no clearing callback.
            CellViewModel = source as CellViewModel;
            if(CellViewModel != null && setupBindings != null) {
                binder = DataBinder.New(owner, source, true, true);
                setupBindings(binder);
            }
        }
    }
}
