/*
 * Pulls a ScrollViewer up over the header container's top spacing whenever root items are not
 * shown as groups, meaning single-root-item mode or the Item display mode. All three dependency
 * properties call OnParameterChanged on change, and OnAttached calls it once, so the margin
 * follows its inputs while the behavior is attached.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion {
    public class ItemsViewerMarginBehavior : Behavior<ScrollViewer> {
        public static readonly DependencyProperty HeaderContainerMarginProperty;
        public static readonly DependencyProperty IsSingleRootItemViewModeProperty;
        public static readonly DependencyProperty RootItemDisplayModeProperty;
        static ItemsViewerMarginBehavior() {
            // Every registration routes its change callback to OnParameterChanged, so changing any
            // of the three values recomputes the margin.
            DependencyPropertyRegistrator<ItemsViewerMarginBehavior>.New()
                .Register(x => x.HeaderContainerMargin, out HeaderContainerMarginProperty, default(Thickness), x => x.OnParameterChanged())
                .Register(x => x.IsSingleRootItemViewMode, out IsSingleRootItemViewModeProperty, false, x => x.OnParameterChanged())
                .Register(x => x.RootItemDisplayMode, out RootItemDisplayModeProperty, RootItemDisplayMode.Group, x => x.OnParameterChanged());
        }
        protected override void OnAttached() {
            base.OnAttached();
            OnParameterChanged();
        }

        void OnParameterChanged() {
            // Do runs the assignment on the associated viewer, so changes made before attaching
            // are skipped and later picked up by OnAttached.
            AssociatedObject.Do(x =>
                x.Margin = new Thickness(0, IsSingleRootItemViewMode || RootItemDisplayMode == RootItemDisplayMode.Item ? -HeaderContainerMargin.Top : 0, 0, 0)
            );
        }

        public Thickness HeaderContainerMargin {
            get { return (Thickness)GetValue(HeaderContainerMarginProperty); }
            set { SetValue(HeaderContainerMarginProperty, value); }
        }
        public bool IsSingleRootItemViewMode {
            get { return (bool)GetValue(IsSingleRootItemViewModeProperty); }
            set { SetValue(IsSingleRootItemViewModeProperty, value); }
        }
        public RootItemDisplayMode RootItemDisplayMode {
            get { return (RootItemDisplayMode)GetValue(RootItemDisplayModeProperty); }
            set { SetValue(RootItemDisplayModeProperty, value); }
        }
    }
    
}
