/*
 * Exposes the same SimpleButton dependency properties as SimpleButtonStyle to a
 * ButtonTriggerExtension. Each is read through GetValue with typeof(SimpleButton) and written
 * through SetValue. The list matches the style's value properties one for one, but there are no
 * _Source properties, no events and no GetTargetType override. A property added to
 * SimpleButtonStyle does not appear here unless it is given its own entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using DevExpress.Garsator.TypedStyles;
using DevExpress.Garsator.Editors;
using System.Windows.Media;
using System.Windows.Markup;
#pragma warning disable 1591
namespace DevExpress.Garsator.Core.TypedStyles
{
    public class SimpleButtonTriggerExtension : ButtonTriggerExtension
    {
        /// <summary>
        /// Carries the same attribute type and name as the style's ButtonKind, so both classes
        /// describe this property identically.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "ButtonKind")]
        public ButtonKind ButtonKind {
            get { return GetValue<ButtonKind>(SimpleButton.ButtonKindProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.ButtonKindProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "CornerRadius")]
        public CornerRadius CornerRadius {
            get { return GetValue<CornerRadius>(SimpleButton.CornerRadiusProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.CornerRadiusProperty, value); }
        }
        /// <summary>
        /// Delay, and Interval below, are passed to SetValue as given, with no range check in this
        /// class.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "Delay")]
        public int Delay {
            get { return GetValue<int>(SimpleButton.DelayProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.DelayProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "Glyph")]
        public ImageSource Glyph {
            get { return GetValue<ImageSource>(SimpleButton.GlyphProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphAlignment")]
        public Dock GlyphAlignment {
            get { return GetValue<Dock>(SimpleButton.GlyphAlignmentProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphAlignmentProperty, value); }
        }
        /// <summary>
        /// Nullable&lt;double&gt; lets a trigger give null for GlyphHeight and GlyphWidth, a value
        /// distinct from 0, whereas GlyphToContentOffset takes only numbers.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphHeight")]
        public Nullable<double> GlyphHeight {
            get { return GetValue<Nullable<double>>(SimpleButton.GlyphHeightProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphHeightProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphToContentOffset")]
        public double GlyphToContentOffset {
            get { return GetValue<double>(SimpleButton.GlyphToContentOffsetProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphToContentOffsetProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphWidth")]
        public Nullable<double> GlyphWidth {
            get { return GetValue<Nullable<double>>(SimpleButton.GlyphWidthProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphWidthProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "Interval")]
        public int Interval {
            get { return GetValue<int>(SimpleButton.IntervalProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.IntervalProperty, value); }
        }
        /// <summary>
        /// IsChecked accepts true, false or null through Nullable&lt;bool&gt;, while IsThreeState
        /// is a separate plain bool. This class sets each one on its own without relating them.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "IsChecked")]
        public Nullable<bool> IsChecked {
            get { return GetValue<Nullable<bool>>(SimpleButton.IsCheckedProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.IsCheckedProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "IsThreeState")]
        public bool IsThreeState {
            get { return GetValue<bool>(SimpleButton.IsThreeStateProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.IsThreeStateProperty, value); }
        }
	}
}
#pragma warning restore 1591
