/*
 * Ties an element inside a chrome presenter's template to that presenter. On load it takes the
 * templated parent, subscribes to its property changes and forwards each change to the callback.
 * On unload it unsubscribes and drops the reference. Right after attaching, the callback gets null
 * rather than a change for one property.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System;
    using System.Windows;

    class ContentPartBinder<TContentPresenter> where TContentPresenter : ChromePresenterBase {
        readonly Action<DependencyPropertyChangedEventArgs?> contentPresenterUpdated;
        public TContentPresenter ContentPresenter { get; private set; }
        FrameworkElement Owner { get; set; }
        public ContentPartBinder(FrameworkElement contentPartPresenter,
                Action<DependencyPropertyChangedEventArgs?> contentPresenterUpdated) {
            Owner = contentPartPresenter;
            Owner.Loaded += OnLoaded;
            Owner.Unloaded += OnUnloaded;
            this.contentPresenterUpdated = contentPresenterUpdated;
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            ContentPresenter = Owner.TemplatedParent as TContentPresenter;
            // If the templated parent is not a TContentPresenter, nothing is subscribed and the
            // callback is not called.
            if (ContentPresenter == null) return;
            ContentPresenter.DependencyPropertyChanged += OnContentPresenterDependencyPropertyChanged;
            contentPresenterUpdated(null);
        }
        void OnUnloaded(object sender, RoutedEventArgs e) {
            if (ContentPresenter != null) {
                ContentPresenter.DependencyPropertyChanged -= OnContentPresenterDependencyPropertyChanged;
            }
            ContentPresenter = null;
        }
        void OnContentPresenterDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            contentPresenterUpdated(e);
        }
    }
}
