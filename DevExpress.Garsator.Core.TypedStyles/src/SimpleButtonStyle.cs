/*
 * Gives a ButtonStyle typed access to SimpleButton's dependency properties and routed events, so a
 * style can set each one with its own type. Each value property passes a SimpleButton dependency
 * property and typeof(SimpleButton) to GetValue and writes through SetValue. The matching _Source
 * property carries a MarkupExtension for the same dependency property through GetSource_ and
 * SetSource. The three event accessors forward handlers to AddHandler and RemoveHandler with
 * SimpleButton's routed event identifiers, so the class keeps no delegates of its own.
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
    public class SimpleButtonStyle : ButtonStyle
    {
        /// <summary>
        /// Names SimpleButton as the target type. It must agree with the typeof(SimpleButton)
        /// passed to every GetValue call and attribute below, because every member here addresses
        /// only SimpleButton's dependency properties.
        /// </summary>
        protected override Type GetTargetType() {
            return typeof(SimpleButton);
        }
        /// <summary>
        /// The attribute's name string matches the property name and is repeated verbatim on the
        /// _Source twin, so both members carry one and the same description.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "ButtonKind")]
        public ButtonKind ButtonKind {
            get { return GetValue<ButtonKind>(SimpleButton.ButtonKindProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.ButtonKindProperty, value); }
        }
        /// <summary>
        /// Holds a markup extension in place of a literal ButtonKind and addresses the same
        /// ButtonKindProperty as ButtonKind above.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "ButtonKind")]
        public MarkupExtension ButtonKind_Source {
            get { return GetSource_(SimpleButton.ButtonKindProperty); }
            set { SetSource(SimpleButton.ButtonKindProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "CornerRadius")]
        public CornerRadius CornerRadius {
            get { return GetValue<CornerRadius>(SimpleButton.CornerRadiusProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.CornerRadiusProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "CornerRadius")]
        public MarkupExtension CornerRadius_Source {
            get { return GetSource_(SimpleButton.CornerRadiusProperty); }
            set { SetSource(SimpleButton.CornerRadiusProperty, value); }
        }
        /// <summary>
        /// Delay, and Interval below, are plain ints handed to SetValue unchanged. This class does
        /// no range check, so zero or negative values pass through it as given.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "Delay")]
        public int Delay {
            get { return GetValue<int>(SimpleButton.DelayProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.DelayProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "Delay")]
        public MarkupExtension Delay_Source {
            get { return GetSource_(SimpleButton.DelayProperty); }
            set { SetSource(SimpleButton.DelayProperty, value); }
        }
        /// <summary>
        /// ImageSource is a reference type, so null is an expressible Glyph value, unlike for
        /// struct-typed properties such as CornerRadius or Dock.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "Glyph")]
        public ImageSource Glyph {
            get { return GetValue<ImageSource>(SimpleButton.GlyphProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "Glyph")]
        public MarkupExtension Glyph_Source {
            get { return GetSource_(SimpleButton.GlyphProperty); }
            set { SetSource(SimpleButton.GlyphProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphAlignment")]
        public Dock GlyphAlignment {
            get { return GetValue<Dock>(SimpleButton.GlyphAlignmentProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphAlignmentProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphAlignment")]
        public MarkupExtension GlyphAlignment_Source {
            get { return GetSource_(SimpleButton.GlyphAlignmentProperty); }
            set { SetSource(SimpleButton.GlyphAlignmentProperty, value); }
        }
        /// <summary>
        /// GlyphHeight and GlyphWidth use Nullable&lt;double&gt;, so null is a value they can
        /// carry, distinct from 0. GlyphToContentOffset below is a plain double with no null state.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphHeight")]
        public Nullable<double> GlyphHeight {
            get { return GetValue<Nullable<double>>(SimpleButton.GlyphHeightProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphHeightProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphHeight")]
        public MarkupExtension GlyphHeight_Source {
            get { return GetSource_(SimpleButton.GlyphHeightProperty); }
            set { SetSource(SimpleButton.GlyphHeightProperty, value); }
        }
        /// <summary>
        /// A plain double: GetValue&lt;double&gt; returns a number, so this property cannot express
        /// an unset state the way GlyphHeight can.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphToContentOffset")]
        public double GlyphToContentOffset {
            get { return GetValue<double>(SimpleButton.GlyphToContentOffsetProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphToContentOffsetProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphToContentOffset")]
        public MarkupExtension GlyphToContentOffset_Source {
            get { return GetSource_(SimpleButton.GlyphToContentOffsetProperty); }
            set { SetSource(SimpleButton.GlyphToContentOffsetProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphWidth")]
        public Nullable<double> GlyphWidth {
            get { return GetValue<Nullable<double>>(SimpleButton.GlyphWidthProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.GlyphWidthProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "GlyphWidth")]
        public MarkupExtension GlyphWidth_Source {
            get { return GetSource_(SimpleButton.GlyphWidthProperty); }
            set { SetSource(SimpleButton.GlyphWidthProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "Interval")]
        public int Interval {
            get { return GetValue<int>(SimpleButton.IntervalProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.IntervalProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "Interval")]
        public MarkupExtension Interval_Source {
            get { return GetSource_(SimpleButton.IntervalProperty); }
            set { SetSource(SimpleButton.IntervalProperty, value); }
        }
        /// <summary>
        /// IsChecked is Nullable&lt;bool&gt; and can take true, false or null. IsThreeState below
        /// is a separate plain bool, and nothing in this class ties the two together.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "IsChecked")]
        public Nullable<bool> IsChecked {
            get { return GetValue<Nullable<bool>>(SimpleButton.IsCheckedProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.IsCheckedProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "IsChecked")]
        public MarkupExtension IsChecked_Source {
            get { return GetSource_(SimpleButton.IsCheckedProperty); }
            set { SetSource(SimpleButton.IsCheckedProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "IsThreeState")]
        public bool IsThreeState {
            get { return GetValue<bool>(SimpleButton.IsThreeStateProperty, typeof(SimpleButton)); }
            set { SetValue(SimpleButton.IsThreeStateProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SimpleButton), "IsThreeState")]
        public MarkupExtension IsThreeState_Source {
            get { return GetSource_(SimpleButton.IsThreeStateProperty); }
            set { SetSource(SimpleButton.IsThreeStateProperty, value); }
        }
        /// <summary>
        /// Custom add and remove accessors mean the class holds no delegate field. Each
        /// subscription goes to AddHandler and each removal to RemoveHandler, both with
        /// SimpleButton.CheckedEvent.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "Checked")]
        public event RoutedEventHandler Checked {
            add { AddHandler(SimpleButton.CheckedEvent, value); }
            remove { RemoveHandler(SimpleButton.CheckedEvent, value); }
        }
        /// <summary>
        /// Forwards like Checked but with IndeterminateEvent, so handlers added here are registered
        /// under a different routed event than Checked or Unchecked.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "Indeterminate")]
        public event RoutedEventHandler Indeterminate {
            add { AddHandler(SimpleButton.IndeterminateEvent, value); }
            remove { RemoveHandler(SimpleButton.IndeterminateEvent, value); }
        }
        /// <summary>
        /// Forwards like Checked, using UncheckedEvent. Unlike the properties, these events have no
        /// _Source twin.
        /// </summary>
        [DXTypedStyleDescription(typeof(SimpleButton), "Unchecked")]
        public event RoutedEventHandler Unchecked {
            add { AddHandler(SimpleButton.UncheckedEvent, value); }
            remove { RemoveHandler(SimpleButton.UncheckedEvent, value); }
        }
    }
}
#pragma warning restore 1591
