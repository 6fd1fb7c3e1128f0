/*
 * Root split button control whose arrow follows CollapsedCrumbsCount: 90 degrees while crumbs are
 * collapsed, otherwise -90.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Mvvm.UI.Native;

    public class BreadCrumbRootSplitButtonItemLinkControl : BreadCrumbSplitButtonItemLinkControl {
        public static readonly DependencyProperty CollapsedCrumbsCountProperty;
        static BreadCrumbRootSplitButtonItemLinkControl() {
            DependencyPropertyRegistrator<BreadCrumbRootSplitButtonItemLinkControl>.New()
                .Register(x => x.CollapsedCrumbsCount, out CollapsedCrumbsCountProperty, 0, (d, _, __) => d.OnCollapsedCrumbsCountChanged());
        }
        public int CollapsedCrumbsCount {
            get { return (int)GetValue(CollapsedCrumbsCountProperty); }
            set { SetValue(CollapsedCrumbsCountProperty, value); }
        }
        void OnCollapsedCrumbsCountChanged() {
            SetArrowRotationAngle(CollapsedCrumbsCount > 0 ? 90 : -90);
        }
        /// <summary>
        /// While any crumbs are collapsed, every requested angle becomes 90, so the popup open (0)
        /// and close (-90) angles from the strategy are overridden. With none collapsed, the angle
        /// passes through unchanged.
        /// </summary>
        protected override double CoerceArrowRotationAngle(double angle) {
            if(CollapsedCrumbsCount > 0)
                return 90;
            return angle;
        }
        protected override void CorrectFontSettings() {
            // After the base correction, IsHighlighted is set true and then false, so it ends
            // false.
            base.CorrectFontSettings();
            IsHighlighted = true;
            IsHighlighted = false;
        }
    }
}
