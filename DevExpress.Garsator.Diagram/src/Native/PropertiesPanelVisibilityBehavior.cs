/*
 * Keeps a docking LayoutPanel's closed and auto-hidden state in step with a three-state
 * PropertiesPanelVisibility property, in both directions. Two private dependency properties
 * receive one-way bindings from the panel's IsClosed and AutoHidden, and their change callbacks
 * rewrite PropertiesPanelVisibility. That property's own callback writes Closed, AutoHidden and
 * ShowBorder back to the panel. The loop ends because WPF raises a change callback only when a
 * value actually changes. On attach, the current visibility is pushed to the panel.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Docking;
namespace DevExpress.Garsator.Diagram.Native {
    public class PropertiesPanelVisibilityBehavior : Behavior<LayoutPanel> {
        public static readonly DependencyProperty PropertiesPanelVisibilityProperty;
        /// <summary>
        /// Private, and used only as targets of the bindings to the panel's IsClosed and
        /// AutoHidden.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty PropertiesPaneIsClosedProperty;
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty PropertiesPaneIsAutoHiddenProperty;
        static PropertiesPanelVisibilityBehavior() {
            // The default is Visible, so a behavior with no value set opens the panel, docked and
            // without a border.
            DependencyPropertyRegistrator<PropertiesPanelVisibilityBehavior>.New()
                .Register(x => x.PropertiesPanelVisibility, out PropertiesPanelVisibilityProperty, PropertiesPanelVisibility.Visible, (d, e) => d.OnPropertiesPanelVisibilityChanged((PropertiesPanelVisibility)e.NewValue))
                .Register(x => x.PropertiesPaneIsClosed, out PropertiesPaneIsClosedProperty, false, (d, e) => d.OnPropertiesPaneIsClosedChanged((bool)e.NewValue))
                .Register(x => x.PropertiesPaneIsAutoHidden, out PropertiesPaneIsAutoHiddenProperty, false, (d, e) => d.OnPropertiesPaneIsAutoHiddenChanged((bool)e.NewValue));
        }
        public PropertiesPanelVisibilityBehavior() {
            InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWellAsNotInDesignMode);
        }
        public PropertiesPanelVisibility PropertiesPanelVisibility {
            get { return (PropertiesPanelVisibility)GetValue(PropertiesPanelVisibilityProperty); }
            set { SetValue(PropertiesPanelVisibilityProperty, value); }
        }
        bool PropertiesPaneIsClosed {
            get { return (bool)GetValue(PropertiesPaneIsClosedProperty); }
            set { SetValue(PropertiesPaneIsClosedProperty, value); }
        }
        bool PropertiesPaneIsAutoHidden {
            get { return (bool)GetValue(PropertiesPaneIsAutoHiddenProperty); }
            set { SetValue(PropertiesPaneIsAutoHiddenProperty, value); }
        }
        /// <summary>
        /// Set on attach. The visibility callback returns early while it is null, so changes made
        /// before attach are not applied to any panel.
        /// </summary>
        LayoutPanel panel;
        protected override void OnAttached() {
            base.OnAttached();
            panel = AssociatedObject;
            DesignerProperties.SetIsInDesignMode(AssociatedObject, false);
            // OneWay, so the panel's state flows into the behavior, and changes flow back only
            // through OnPropertiesPanelVisibilityChanged.
            BindingOperations.SetBinding(this, PropertiesPaneIsClosedProperty, new Binding(BaseLayoutItem.IsClosedProperty.Name) { Source = panel, Mode = BindingMode.OneWay });
            BindingOperations.SetBinding(this, PropertiesPaneIsAutoHiddenProperty, new Binding(LayoutPanel.AutoHiddenProperty.Name) { Source = panel, Mode = BindingMode.OneWay });
            // The bindings above may already have changed the visibility to match the panel, and
            // this applies the resulting value to the panel.
            OnPropertiesPanelVisibilityChanged(PropertiesPanelVisibility);
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            BindingOperations.ClearBinding(this, PropertiesPaneIsClosedProperty);
            BindingOperations.ClearBinding(this, PropertiesPaneIsAutoHiddenProperty);
        }
        void OnPropertiesPaneIsClosedChanged(bool newState) {
            // For example, closing the panel gives Hidden, and reopening it gives Visible, which
            // also clears AutoHidden on the panel.
            this.PropertiesPanelVisibility = newState ? PropertiesPanelVisibility.Hidden : PropertiesPanelVisibility.Visible;
        }
        void OnPropertiesPaneIsAutoHiddenChanged(bool newState) {
            // Leaving auto-hide gives Visible, which also sets Closed to false on the panel.
            this.PropertiesPanelVisibility = newState ? PropertiesPanelVisibility.AutoHide : PropertiesPanelVisibility.Visible;
        }
        void OnPropertiesPanelVisibilityChanged(PropertiesPanelVisibility newVisibility) {
            // Nothing is applied before attach, or while the panel's dock layout manager has no
            // LayoutRoot. A panel with no manager at all is still updated.
            if(panel == null || (LayoutItemsHelper.GetDockLayoutManager(panel) != null && LayoutItemsHelper.GetDockLayoutManager(panel).LayoutRoot == null))
                return;
            switch(newVisibility) {
                case PropertiesPanelVisibility.Visible:
                    panel.Closed = false;
                    panel.AutoHidden = false;
                    // A docked panel is shown without a border, and an auto-hidden one with a
                    // border.
                    panel.ShowBorder = false;
                    break;
                case PropertiesPanelVisibility.AutoHide:
                    panel.Closed = false;
                    panel.AutoHidden = true;
                    panel.ShowBorder = true;
                    break;
                case PropertiesPanelVisibility.Hidden:
                    panel.Closed = true;
                    panel.AutoHidden = false;
                    // Hidden leaves ShowBorder as it was.
                    break;
                default:
                    break;
            }
        }
    }
}
