/*
 * Declares two abstract presenter bases. The first raises every dependency property change as an
 * event that listeners such as the content part binder subscribe to. The second gives a
 * render-tree presenter its standard context.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Mvvm.Native;
    using DevExpress.Garsator.Core.Native;

    public abstract class ChromePresenterBase : ContentPresenter, INotifyDependencyPropertyChanged {
        public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            // The base handling runs first, so subscribers see the presenter's updated state. With
            // no subscribers, nothing is raised.
            if (DependencyPropertyChanged != null)
                DependencyPropertyChanged(this, e);
        }
    }

    public abstract class RenderChromePresenterBase : RenderRealContentPresenter {
        protected override FrameworkRenderElementContext CreateContextInstance() {
            return new RenderRealContentPresenterContext(this);
        }
    }
}
