/*
 * Mirrors the range permission display settings of the wrapped RangePermissionOptions as WPF
 * dependency properties: a visibility mode and three colors for brackets and highlighting. The
 * colors are System.Windows.Media.Color on this side, as the Color alias selects, and are
 * converted with ToDrawingColor when written to Source and with ToMediaColor when read back. Each
 * coerce callback forwards the new value to Source and may adopt what Source holds afterwards.
 * UpdateSourceProperties pushes all four values in one batched update and UpdateOwnProperties
 * reads them back.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils;
using DevExpress.IxriVik;
using Color = System.Windows.Media.Color;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditRangePermissionOptions : DXRichEditOptionsBase<RangePermissionOptions> {
        /// <summary>
        /// Defaults to RichEditRangePermissionVisibility.Auto; the registered name must match the
        /// CLR wrapper.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(RichEditRangePermissionVisibility),
            typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(RichEditRangePermissionVisibility.Auto, (d, e) => { ((DXRichEditRangePermissionOptions)d).OnVisibilityChanged((RichEditRangePermissionVisibility)e.OldValue, (RichEditRangePermissionVisibility)e.NewValue); }, (d, v) => { return ((DXRichEditRangePermissionOptions)d).OnVisibilityCoerceValue((RichEditRangePermissionVisibility)v); }));

        /// <summary>
        /// The first argument of Color.FromArgb is alpha, so 255 makes this default, like the two
        /// colors below, fully opaque.
        /// </summary>
        public static readonly DependencyProperty BracketsColorProperty = DependencyProperty.Register("BracketsColor", typeof(Color),
            typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 127, 127, 127), (d, e) => { ((DXRichEditRangePermissionOptions)d).OnBracketsColorChanged((Color)e.OldValue, (Color)e.NewValue); }, (d, v) => { return ((DXRichEditRangePermissionOptions)d).OnBracketsColorCoerceValue((Color)v); }));

        public static readonly DependencyProperty HighlightBracketsColorProperty = DependencyProperty.Register("HighlightBracketsColor", typeof(Color),
            typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 164, 160, 0), (d, e) => { ((DXRichEditRangePermissionOptions)d).OnHighlightBracketsColorChanged((Color)e.OldValue, (Color)e.NewValue); }, (d, v) => { return ((DXRichEditRangePermissionOptions)d).OnHighlightBracketsColorCoerceValue((Color)v); }));

        public static readonly DependencyProperty HighlightColorProperty = DependencyProperty.Register("HighlightColor", typeof(Color),
            typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 255, 254, 213), (d, e) => { ((DXRichEditRangePermissionOptions)d).OnHighlightColorChanged((Color)e.OldValue, (Color)e.NewValue); }, (d, v) => { return ((DXRichEditRangePermissionOptions)d).OnHighlightColorCoerceValue((Color)v); }));

        public DXRichEditRangePermissionOptions() {
        }
        void OnVisibilityChanged(RichEditRangePermissionVisibility oldValue, RichEditRangePermissionVisibility newValue) {
        }
        object OnVisibilityCoerceValue(RichEditRangePermissionVisibility value) {
            if (UpdateSourceProperty(() => Source.Visibility = value))
                return Source.Visibility;
            return value;
        }
        [DescriptionAttribute("Gets or sets whether the ranges with permissions are highlighted in a document (protected and unprotected). This is a dependency property.")]
        public RichEditRangePermissionVisibility Visibility {
            get { return (RichEditRangePermissionVisibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }
        void OnBracketsColorChanged(Color oldValue, Color newValue) {
        }
        /// <summary>
        /// Round trip across the two color types: the Media value is converted with ToDrawingColor
        /// before it is assigned to Source.BracketsColor, and when UpdateSourceProperty returns
        /// true the result is read back and converted with ToMediaColor, so the stored value is
        /// Source's color rather than the one passed in.
        /// </summary>
        object OnBracketsColorCoerceValue(Color value) {
            if (UpdateSourceProperty(() => Source.BracketsColor = value.ToDrawingColor()))
                return Source.BracketsColor.ToMediaColor();
            return value;
        }
        [DescriptionAttribute("Gets or sets the color of the visual marks (brackets) indicating the start and the end of a range with permission in a document with protection disabled. This is a dependency property.")]
        public Color BracketsColor {
            get { return (Color)GetValue(BracketsColorProperty); }
            set { SetValue(BracketsColorProperty, value); }
        }
        void OnHighlightBracketsColorChanged(Color oldValue, Color newValue) {
        }
        /// <summary>
        /// Same conversion and write-through rule as BracketsColor, for the bracket color used on
        /// editable ranges.
        /// </summary>
        object OnHighlightBracketsColorCoerceValue(Color value) {
            if (UpdateSourceProperty(() => Source.HighlightBracketsColor = value.ToDrawingColor()))
                return Source.HighlightBracketsColor.ToMediaColor();
            return value;
        }
        [DescriptionAttribute("Gets or sets the color of the visual marks (brackets) indicating the start and the end of each editable range in a protected document. This is a dependency property.")]
        public Color HighlightBracketsColor {
            get { return (Color)GetValue(HighlightBracketsColorProperty); }
            set { SetValue(HighlightBracketsColorProperty, value); }
        }
        void OnHighlightColorChanged(Color oldValue, Color newValue) {
        }
        /// <summary>
        /// Same conversion and write-through rule, for the highlight fill color.
        /// </summary>
        object OnHighlightColorCoerceValue(Color value) {
            if (UpdateSourceProperty(() => Source.HighlightColor = value.ToDrawingColor()))
                return Source.HighlightColor.ToMediaColor();
            return value;
        }
        [DescriptionAttribute("Gets or sets the color used to highlight each editable range in a protected document with protection enabled. This is a dependency property.")]
        public Color HighlightColor {
            get { return (Color)GetValue(HighlightColorProperty); }
            set { SetValue(HighlightColorProperty, value); }
        }
        /// <summary>
        /// Copies the visibility and the three converted colors into Source; BeginUpdate/EndUpdate
        /// groups the four assignments into one update.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.Visibility = Visibility;
            Source.BracketsColor = BracketsColor.ToDrawingColor();
            Source.HighlightBracketsColor = HighlightBracketsColor.ToDrawingColor();
            Source.HighlightColor = HighlightColor.ToDrawingColor();
            Source.EndUpdate();
        }
        /// <summary>
        /// Reads each value from Source, converting the colors with ToMediaColor, and stores it
        /// through SetPropertyValue.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(VisibilityProperty, Source.Visibility);
            SetPropertyValue(BracketsColorProperty, Source.BracketsColor.ToMediaColor());
            SetPropertyValue(HighlightBracketsColorProperty, Source.HighlightBracketsColor.ToMediaColor());
            SetPropertyValue(HighlightColorProperty, Source.HighlightColor.ToMediaColor());
        }
        /// <summary>
        /// Freezable cloning calls this, so copies stay of this derived type.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditRangePermissionOptions();
        }
    }
}
