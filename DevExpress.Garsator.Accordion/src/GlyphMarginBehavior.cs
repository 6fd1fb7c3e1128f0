/*
 * Sets the margin of a ContentPresenter from the glyph position, touch mode, glyph presence and
 * the header element margin. Each of the four dependency properties calls OnParameterChanged when
 * it changes, and OnAttached runs it once. The margin is therefore recomputed whenever an input
 * changes, provided the behavior is attached. GlyphTouchMargin is a plain property, so changing it
 * alone does not recompute the margin.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion {
    public class GlyphMarginBehavior : Behavior<ContentPresenter> {
        public static readonly DependencyProperty HeaderElementsMarginProperty;
        public static readonly DependencyProperty IsTouchEnabledProperty;
        public static readonly DependencyProperty HasGlyphProperty;
        public static readonly DependencyProperty GlyphPositionProperty;
        
        static GlyphMarginBehavior() {
            // Each registration wires the property's change callback to OnParameterChanged, so
            // every input change rebuilds the margin.
            DependencyPropertyRegistrator<GlyphMarginBehavior>.New()
                .Register(x => x.HeaderElementsMargin, out HeaderElementsMarginProperty, default(Thickness), x => x.OnParameterChanged())
                .Register(x => x.IsTouchEnabled, out IsTouchEnabledProperty, false, x => x.OnParameterChanged())
                .Register(x => x.HasGlyph, out HasGlyphProperty, false, x => x.OnParameterChanged())
                .Register(x => x.GlyphPosition, out GlyphPositionProperty, GlyphPosition.None, x => x.OnParameterChanged());
        }
        /// <summary>
        /// Because this is not a dependency property, a new value only takes effect on the next
        /// change of one of the other inputs.
        /// </summary>
        public Thickness GlyphTouchMargin { get; set; }
        protected override void OnAttached() {
            base.OnAttached();
            OnParameterChanged();
        }
        void OnParameterChanged() {
            // Changes made before attaching are skipped here, and OnAttached applies them
            // afterwards.
            if(AssociatedObject == null) return;
            switch(GlyphPosition) {
                case GlyphPosition.Left:
                case GlyphPosition.Right:
                    AssociatedObject.Margin = GetLeftRightGlyphMargin();
                    break;
                case GlyphPosition.Top:
                    AssociatedObject.Margin = GetTopGlyphMargin();
                    break;
                default:
                    // Positions other than Left, Right and Top reset the margin to zero, which
                    // overwrites any margin set elsewhere.
                    AssociatedObject.Margin = new Thickness(0);
                    break;
            }
        }
        Thickness GetTopGlyphMargin() {
            // HasGlyph is ignored for Top. For example, with touch enabled, GlyphTouchMargin.Left
            // 4 and HeaderElementsMargin.Bottom 6, the result is (4,0,0,-6). With touch disabled
            // it is (0,0,0,-6).
            return new Thickness(IsTouchEnabled ? GlyphTouchMargin.Left : 0, 0, 0, -HeaderElementsMargin.Bottom);
        }
        Thickness GetLeftRightGlyphMargin() {
            // Touch mode and a glyph are both required. Otherwise the presenter gets a zero margin
            // on every side.
            if(!IsTouchEnabled || !HasGlyph) return new Thickness(0);
            return GlyphTouchMargin;
        }
        public Thickness HeaderElementsMargin {
            get { return (Thickness)GetValue(HeaderElementsMarginProperty); }
            set { SetValue(HeaderElementsMarginProperty, value); }
        }
        public bool IsTouchEnabled {
            get { return (bool)GetValue(IsTouchEnabledProperty); }
            set { SetValue(IsTouchEnabledProperty, value); }
        }
        public bool HasGlyph {
            get { return (bool)GetValue(HasGlyphProperty); }
            set { SetValue(HasGlyphProperty, value); }
        }
        public GlyphPosition GlyphPosition {
            get { return (GlyphPosition)GetValue(GlyphPositionProperty); }
            set { SetValue(GlyphPositionProperty, value); }
        }
    }
}
