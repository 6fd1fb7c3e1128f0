/*
 * Split button control for breadcrumbs: it owns a RotateTransform that LayoutPanel uses for its
 * arrow, and it shares ShowPopupMenuOnMouseEnter with the enclosing BreadCrumbCrumbsContainer
 * through a two-way binding. Angle changes go through the virtual CoerceArrowRotationAngle and
 * font correction through the virtual CorrectFontSettings, so subclasses can adjust both.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSplitButtonItemLinkControl : BarSplitButtonItemLinkControl {
        public static readonly DependencyProperty ShowPopupMenuOnMouseEnterProperty;
        static BreadCrumbSplitButtonItemLinkControl() {
            DependencyPropertyRegistrator<BreadCrumbSplitButtonItemLinkControl>.New()
                .AddOwner(x => x.ShowPopupMenuOnMouseEnter, out ShowPopupMenuOnMouseEnterProperty,
                                BreadCrumbCrumbsContainer.ShowPopupMenuOnMouseEnterProperty)
                .OverrideDefaultStyleKey();
        }
        public bool ShowPopupMenuOnMouseEnter {
            get { return (bool)GetValue(ShowPopupMenuOnMouseEnterProperty); }
            set { SetValue(ShowPopupMenuOnMouseEnterProperty, value); }
        }
        /// <summary>
        /// One transform per control, starting at -90. It is reassigned to LayoutPanel on every
        /// layout update, so changing its Angle turns the arrow in place.
        /// </summary>
        RotateTransform ArrowTransform { get; set; }
        public BreadCrumbSplitButtonItemLinkControl() {
            ArrowTransform = new RotateTransform(-90);
            // Binds to the first BreadCrumbCrumbsContainer ancestor. TwoWay lets a value the
            // strategy sets here reach the container, and from there every sibling bound the same
            // way.
            SetBinding(ShowPopupMenuOnMouseEnterProperty, new Binding(BreadCrumbCrumbsContainer.ShowPopupMenuOnMouseEnterProperty.Name) { 
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(BreadCrumbCrumbsContainer),1),
                Mode = BindingMode.TwoWay
            });
        }
        protected override void UpdateLayoutPanel() {
            base.UpdateLayoutPanel();
            LayoutPanel.ArrowTransform = ArrowTransform;
            BarItemsHelper.UpdateLayoutPanelMargin(LayoutPanel);
            BarItemsHelper.UpdateLayoutPanelHeightInBreadCrumb(LayoutPanel);
            BarItemsHelper.UpdateLayoutPanelContentMarginInBreadCrumb(LayoutPanel);
        }
        protected sealed override void UpdateLayoutPanelFontSettingsByContainerType() {
            base.UpdateLayoutPanelFontSettingsByContainerType();
            if(BarItemsHelper.ShouldCorrectLayoutPanelContentFontSettings(LayoutPanel))
                CorrectFontSettings();
        }
        protected virtual void CorrectFontSettings() {
            BarItemsHelper.CorrectLayoutPanelContentFontSetting(LayoutPanel);
        }
        protected internal void SetArrowRotationAngle(double angle) {
            // The strategy passes 0 on open and -90 on close, and the root control passes 90 or
            // -90. The coerced result is written straight into the transform.
            ArrowTransform.Angle = CoerceArrowRotationAngle(angle);
        }
        protected virtual double CoerceArrowRotationAngle(double angle) {
            return angle;
        }
    }
}
