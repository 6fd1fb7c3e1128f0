/*
 * Declares an abstract scrolling panel base that holds a reference to the scheduler view and two
 * per-item border thicknesses as dependency properties. All three properties are registered in the
 * static constructor, which also turns keyboard focus off by default.
 */
namespace DevExpress.Garsator.Scheduling.Panels
{
    using System.Windows;
    using System.Windows.Media.Animation;
    using DevExpress.Garsator.Scheduling.Native;
    using DevExpress.Garsator.Scheduling.Drawing;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Scheduling.Visual.Helpers;
    using System.Windows.Controls;
    using DevExpress.XtraScheduler;

    public abstract class GroupPanelBase : ControlIScrollPanel {
        public static readonly DependencyProperty ViewProperty;
        public Scheduling.ViewBase View {
            get => (Scheduling.ViewBase)GetValue(ViewProperty);
            set => SetValue(ViewProperty, value);
        }
        public static readonly DependencyProperty ItemVerticalBorderThicknessProperty;
        public static readonly DependencyProperty ItemHorizontalBorderThicknessProperty;
        public double ItemVerticalBorderThickness {
            get { return (double)GetValue(ItemVerticalBorderThicknessProperty); }
            set { SetValue(ItemVerticalBorderThicknessProperty, value); }
        }
        public double ItemHorizontalBorderThickness {
            get { return (double)GetValue(ItemHorizontalBorderThicknessProperty); }
            set { SetValue(ItemHorizontalBorderThicknessProperty, value); }
        }
        /// <summary>
        /// View is registered with a null default, and both thicknesses default to 1.0. Overriding
        /// FocusableProperty to false keeps every derived panel out of keyboard focus unless a
        /// style or subclass sets it back.
        /// </summary>
        static GroupPanelBase() {
            DependencyPropertyRegistrator<GroupPanelBase>.New()
                .Register(x => x.View, out ViewProperty, null)
                .OverrideMetadata(FocusableProperty, false)
                .Register(x => x.ItemVerticalBorderThickness, out ItemVerticalBorderThicknessProperty, 1.0)
                .Register(x => x.ItemHorizontalBorderThickness, out ItemHorizontalBorderThicknessProperty, 1.0);
        }
    }
}
