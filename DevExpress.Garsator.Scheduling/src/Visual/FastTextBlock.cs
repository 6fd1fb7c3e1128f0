/*
 * Draws a single string as a lightweight element and delegates text layout and drawing to a
 * FastTextBlockRenderer. Changes to text, format or font properties only mark the formatted text
 * stale, clear MostDesiredSize and request a new measure and render. The renderer is rebuilt at
 * the next measure, which also stores the text's natural size in MostDesiredSize. Rendering draws
 * through the renderer and then applies trimming as a gradient opacity mask when the natural width
 * exceeds the actual width.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Scheduling.Visual {
    public class FastTextBlock : FrameworkElement {
        public static FastTextBlockRenderMode RenderMode { get; set; }

        #region Dependency Properties
        /// <summary>
        /// Defaults are read from TextElement metadata so the properties added below start with the
        /// same values as ordinary WPF text.
        /// </summary>
        internal static readonly double DefaultFontSize = (double)TextElement.FontSizeProperty.DefaultMetadata.DefaultValue;
        internal static readonly FontFamily DefaultFontFamily = (FontFamily)TextElement.FontFamilyProperty.DefaultMetadata.DefaultValue;
        internal static readonly FontStretch DefaultFontStretch = (FontStretch)TextElement.FontStretchProperty.DefaultMetadata.DefaultValue;
        internal static readonly FontStyle DefaultFontStyle = (FontStyle)TextElement.FontStyleProperty.DefaultMetadata.DefaultValue;
        internal static readonly FontWeight DefaultFontWeight = (FontWeight)TextElement.FontWeightProperty.DefaultMetadata.DefaultValue;
        internal static readonly Brush DefaultForeground = (Brush)TextElement.ForegroundProperty.DefaultMetadata.DefaultValue;

        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public static readonly DependencyProperty TextProperty;

        /// <summary>
        /// Used only when Text is null or empty. Its ToString or formatted form becomes the
        /// displayed string.
        /// </summary>
        public object ObjectToString {
            get { return GetValue(ObjectToStringProperty); }
            set { SetValue(ObjectToStringProperty, value); }
        }
        public static readonly DependencyProperty ObjectToStringProperty;

        public string StringFormat {
            get { return (string)GetValue(StringFormatProperty); }
            set { SetValue(StringFormatProperty, value); }
        }
        public static readonly DependencyProperty StringFormatProperty;

        public bool WordWrap {
            get { return (bool)GetValue(WordWrapProperty); }
            set { SetValue(WordWrapProperty, value); }
        }
        public static readonly DependencyProperty WordWrapProperty;

        public TrimmingMode TrimmingMode {
            get { return (TrimmingMode)GetValue(TrimmingModeProperty); }
            set { SetValue(TrimmingModeProperty, value); }
        }
        public static readonly DependencyProperty TrimmingModeProperty;

        public FontFamily FontFamily {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        public static readonly DependencyProperty FontFamilyProperty;

        public FontStyle FontStyle {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }
        public static readonly DependencyProperty FontStyleProperty;

        public FontWeight FontWeight {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }
        public static readonly DependencyProperty FontWeightProperty;

        public FontStretch FontStretch {
            get { return (FontStretch)GetValue(FontStretchProperty); }
            set { SetValue(FontStretchProperty, value); }
        }
        public static readonly DependencyProperty FontStretchProperty;

        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        public static readonly DependencyProperty FontSizeProperty;

        public Brush Foreground {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }
        public static readonly DependencyProperty ForegroundProperty;

        /// <summary>
        /// Natural size of the text as reported by the renderer, null while the text is stale. It
        /// is read-only and flagged to affect the parent's measure.
        /// </summary>
        public Size? MostDesiredSize {
            get { return (Size?)GetValue(MostDesiredSizeProperty); }
            private set { SetValue(MostDesiredSizePropertyKey, value); }
        }
        private static readonly DependencyPropertyKey MostDesiredSizePropertyKey;
        public static readonly DependencyProperty MostDesiredSizeProperty;

        static FastTextBlock() {
            // Text shares TextBlock.TextProperty and the font properties share TextElement's, with
            // the defaults above. TrimmingMode changes only refresh the opacity mask, without
            // remeasuring. FlowDirection also invalidates the text, and the render options force
            // nearest-neighbor bitmap scaling, aliased edges and clipping to bounds.
            DependencyPropertyRegistrator<FastTextBlock>.New()
                .AddOwner<string>(x => x.Text, out TextProperty, TextBlock.TextProperty, null, x => x.OnTextChanged())
                .Register<object>(x => x.ObjectToString, out ObjectToStringProperty, null, x => x.InvalidateText(), null)
                .Register<string>(x => x.StringFormat, out StringFormatProperty, null, x => x.InvalidateText(), null)
                .Register<bool>(x => x.WordWrap, out WordWrapProperty, false, x => x.InvalidateText(), null)
                .Register<TrimmingMode>(x => x.TrimmingMode, out TrimmingModeProperty, Visual.TrimmingMode.None, x => x.UpdateOpacityMask(), null)
                .AddOwner<FontFamily>(x => x.FontFamily, out FontFamilyProperty, TextElement.FontFamilyProperty, DefaultFontFamily, x => x.InvalidateText())
                .AddOwner<FontStyle>(x => x.FontStyle, out FontStyleProperty, TextElement.FontStyleProperty, DefaultFontStyle, x => x.InvalidateText())
                .AddOwner<FontWeight>(x => x.FontWeight, out FontWeightProperty, TextElement.FontWeightProperty, DefaultFontWeight, x => x.InvalidateText())
                .AddOwner<FontStretch>(x => x.FontStretch, out FontStretchProperty, TextElement.FontStretchProperty, DefaultFontStretch, x => x.InvalidateText())
                .AddOwner<double>(x => x.FontSize, out FontSizeProperty, TextElement.FontSizeProperty, DefaultFontSize, x => x.InvalidateText())
                .AddOwner<Brush>(x => x.Foreground, out ForegroundProperty, TextElement.ForegroundProperty, DefaultForeground, x => x.InvalidateText())
                .RegisterReadOnly<Size?>(x => x.MostDesiredSize, out MostDesiredSizePropertyKey, out MostDesiredSizeProperty, null, FrameworkPropertyMetadataOptions.AffectsParentMeasure)
                .OverrideMetadata(FlowDirectionProperty, x => x.InvalidateText())
                .OverrideMetadata(RenderOptions.BitmapScalingModeProperty, BitmapScalingMode.NearestNeighbor, null, FrameworkPropertyMetadataOptions.None)
                .OverrideMetadata(RenderOptions.EdgeModeProperty, EdgeMode.Aliased, null, FrameworkPropertyMetadataOptions.None)
                .OverrideMetadata(ClipToBoundsProperty, true, null, FrameworkPropertyMetadataOptions.None);
        }
        #endregion

        /// <summary>
        /// Set on construction and by InvalidateText, and cleared after a rebuild, so the formatted
        /// text is not rebuilt on every measure.
        /// </summary>
        private bool requireInvalidateFormattedText;
        private FastTextBlockRenderer renderer;

        public FastTextBlock() {
            renderer = new FastTextBlockRenderer();
            requireInvalidateFormattedText = true;
        }

        /// <summary>
        /// Overridable hook run when Text changes. The base version only marks the text stale.
        /// </summary>
        protected virtual void OnTextChanged() {
            InvalidateText();
        }

        internal void InvalidateBeforeMeasure() {
            if(requireInvalidateFormattedText) {
                // Rebuilds the renderer from the current text and font values and stores the
                // natural size it reports.
                MostDesiredSize = renderer.Invalidate(this.Foreground, this.GetText(), this.WordWrap, this.FontSize, this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch, this.FlowDirection);
            }
            requireInvalidateFormattedText = false;
        }
        private void InvalidateText() {
            requireInvalidateFormattedText = true;
            // Clearing the size makes CreateOpacityBrush skip the mask until the next measure
            // supplies a fresh size.
            MostDesiredSize = null;
            InvalidateMeasure();
            InvalidateVisual();
        }
        private string GetText() {
            // Text wins over ObjectToString whenever it is non-empty. StringFormat is applied with
            // the current UI culture; for example, Text "Room 5" with StringFormat "[{0}]" gives
            // "[Room 5]".
            if(!string.IsNullOrEmpty(this.Text)) {
                if(String.IsNullOrEmpty(this.StringFormat))
                    return this.Text;
                return string.Format(System.Globalization.CultureInfo.CurrentUICulture, this.StringFormat, this.Text);
            } else if(this.ObjectToString != null) {
                if(string.IsNullOrEmpty(this.StringFormat))
                    return this.ObjectToString.ToString();
                return string.Format(System.Globalization.CultureInfo.CurrentUICulture, this.StringFormat, this.ObjectToString);
            }
            // With neither source set, the renderer receives null.
            return null;
        }

        protected override Size MeasureOverride(Size avSize) {
            // The renderer is refreshed before the early exits, so MostDesiredSize stays current
            // even for collapsed or tiny elements.
            this.InvalidateBeforeMeasure();
            // A width or height of 1 pixel or less measures as zero size.
            if(Visibility == Visibility.Collapsed || avSize.Width <= 1 || avSize.Height <= 1)
                return new Size();
            return renderer.Measure(avSize);
        }

        protected override void OnRender(DrawingContext context) {
            // Nothing is drawn or masked when collapsed or at most 1 pixel wide.
            if(Visibility == Visibility.Collapsed || ActualWidth <= 1)
                return;
            renderer.Render(context, new Point(), RenderSize);
            // The mask is recomputed on every render because it depends on ActualWidth.
            UpdateOpacityMask();
        }

        private void UpdateOpacityMask() {
            // With no trimming, any existing mask is removed. The null check avoids setting the
            // property when it is already clear.
            if(this.TrimmingMode == TrimmingMode.None) {
                if(this.OpacityMask != null)
                    this.OpacityMask = null;
                return;
            }
            // Trimming combined with word wrap raises InvalidOperationException, and this can
            // happen during render.
            if(WordWrap)
                throw new InvalidOperationException("FastTextBlock does not support text trimming when word wrapping is enabled.");
            OpacityMask = CreateOpacityBrush();
        }
        private Brush CreateOpacityBrush() {
            if(Visibility == Visibility.Collapsed || ActualWidth <= 1)
                return null;
            if(!MostDesiredSize.HasValue)
                return null;
            // No mask unless the text is more than 1 pixel wider than the element. With
            // ActualWidth 100, a natural width of 100.5 gives -0.5 and no mask, while 200 gives
            // -100 and a fade.
            if(ActualWidth - MostDesiredSize.Value.Width >= -1)
                return null;
            const double offset = 15d;
            var opacityMask = new LinearGradientBrush() { StartPoint = new Point(0, 0.5), EndPoint = new Point(1, 0.5) };
            opacityMask.GradientStops.Add(new GradientStop(Colors.Black, 0));
            // Stop offsets divide by the natural text width. With ActualWidth 100 and width 200,
            // the text is opaque up to (100 - 15) / 200 = 0.425 and transparent from 100 / 200 =
            // 0.5 onward.
            opacityMask.GradientStops.Add(new GradientStop(Colors.Black, (ActualWidth - offset) / MostDesiredSize.Value.Width));
            opacityMask.GradientStops.Add(new GradientStop(Colors.Transparent, ActualWidth / MostDesiredSize.Value.Width));
            opacityMask.GradientStops.Add(new GradientStop(Colors.Transparent, 1));
            // Frozen, so the brush becomes read-only and unmodifiable.
            opacityMask.Freeze();
            return opacityMask;
        }
    }
}
