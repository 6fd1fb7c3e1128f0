/*
 * Shows a resource's caption as text and tooltip and keeps it current. When the DataContext
 * changes, a weak PropertyChanged listener moves from the old resource to the new one, and a
 * Caption change reads the text again. The shared empty resource never gets a listener.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class ResourceHeaderPresenter : FastTextBlock, IWeakEventListener {
        static ResourceHeaderPresenter() {
            DependencyPropertyRegistrator<ResourceHeaderPresenter>.New()
                .OverrideMetadata(FastTextBlock.TrimmingModeProperty, Visual.TrimmingMode.Opacity);
        }
        public ResourceHeaderPresenter() {
            DataContextChanged += OnDataContextChanged;
        }
        /// <summary>
        /// Every text change is copied into ToolTip, so the full caption stays readable when the
        /// text is trimmed.
        /// </summary>
        protected override void OnTextChanged() {
            base.OnTextChanged();
            ToolTip = Text;
        }
        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            ResourceHeaderViewModel oldModel = e.OldValue as ResourceHeaderViewModel;
            ResourceHeaderViewModel newModel = e.NewValue as ResourceHeaderViewModel;
            // A DataContext that is not a ResourceHeaderViewModel counts as null, and in that case
            // Text keeps its previous value.
            if (oldModel != null && oldModel.Resource != ResourceItemEmpty.Resource)
                PropertyChangedWeakEventManager.RemoveListener(oldModel.Resource, this);
            if (newModel != null) {
                Text = newModel.Resource.Caption;
                if (newModel.Resource != ResourceItemEmpty.Resource)
                    PropertyChangedWeakEventManager.AddListener(newModel.Resource, this);
            }
        }
        bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e) {
            // Events from any other manager are reported as not handled.
            if (managerType != typeof(PropertyChangedWeakEventManager))
                return false;
            OnResourcePropertyChanged(sender, (PropertyChangedEventArgs)e);
            return true;
        }
        void OnResourcePropertyChanged(object sender, PropertyChangedEventArgs e) {
            // The caption is read from the current DataContext rather than from sender, which
            // assumes the DataContext is still a ResourceHeaderViewModel.
            if (e.PropertyName == "Caption") {
                Text = ((ResourceHeaderViewModel)DataContext).Resource.Caption;
            }
        }
    }
}
