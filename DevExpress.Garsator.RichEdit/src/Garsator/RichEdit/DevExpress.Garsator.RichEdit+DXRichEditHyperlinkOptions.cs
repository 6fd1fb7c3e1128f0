/*
 * Wraps a HyperlinkOptions object as three WPF dependency properties: whether a tooltip is shown,
 * the modifier keys needed to activate a link, and whether URI correction is on. Assigning any of
 * them runs its coerce callback, which writes the value into Source and, when UpdateSourceProperty
 * reports true, adopts the value Source holds afterwards. UpdateSourceProperties pushes all three
 * values to Source in one BeginUpdate/EndUpdate batch.
 */
namespace DevExpress.Garsator.RichEdit {
    using DevExpress.IxriVik;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Forms;

    public partial class DXRichEditHyperlinkOptions : DXRichEditOptionsBase<HyperlinkOptions> {
        public DXRichEditHyperlinkOptions() {
        }

        private void OnShowToolTipChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Source.ShowToolTip is set first, and if UpdateSourceProperty returns true its value
        /// replaces the incoming one as the stored property value.
        /// </summary>
        private object OnShowToolTipCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.ShowToolTip = value; }))
                return Source.ShowToolTip;
            return value;
        }

        [Description("Gets or sets whether the hyperlink should display a tooltip. This is a dependency property.")]
        public bool ShowToolTip {
            get { return (bool)GetValue(ShowToolTipProperty); }
            set { SetValue(ShowToolTipProperty, value); }
        }

        private void OnModifierKeysChanged(Keys oldValue, Keys newValue) {
        }

        /// <summary>
        /// Keys is the Windows Forms flags enum, so a combination such as Control | Shift travels
        /// to Source as one value; no check of the combination happens here, and Source's read-back
        /// value decides what is kept.
        /// </summary>
        private object OnModifierKeysCoerceValue(Keys value) {
            if(UpdateSourceProperty(delegate() { Source.ModifierKeys = value; }))
                return Source.ModifierKeys;
            return value;
        }

        [Description("Gets or sets the modifier flags required to activate a hyperlink. The flags indicate which combination of CTRL, SHIFT, and ALT keys should be pressed before a link is clicked, to activate it. This is a dependency property.")]
        public Keys ModifierKeys {
            get { return (Keys)GetValue(ModifierKeysProperty); }
            set { SetValue(ModifierKeysProperty, value); }
        }

        private void OnEnableUriCorrectionChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Same write-then-read-back coercion as ShowToolTip, targeting Source.EnableUriCorrection.
        /// </summary>
        private object OnEnableUriCorrectionCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.EnableUriCorrection = value; }))
                return Source.EnableUriCorrection;
            return value;
        }

        [Description("Gets or sets whether the automatic correction of the hyperlink URI is enabled. This is a dependency property.")]
        public bool EnableUriCorrection {
            get { return (bool)GetValue(EnableUriCorrectionProperty); }
            set { SetValue(EnableUriCorrectionProperty, value); }
        }

        /// <summary>
        /// Bulk push of all three values inside BeginUpdate/EndUpdate; a property added to this
        /// class must be assigned here to reach Source during this pass.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.ShowToolTip = ShowToolTip;
            Source.ModifierKeys = ModifierKeys;
            Source.EnableUriCorrection = EnableUriCorrection;
            Source.EndUpdate();
        }

        /// <summary>
        /// Gives Freezable cloning a fresh instance of this exact type, onto which WPF then copies
        /// the property values.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditHyperlinkOptions();
        }

        public static readonly DependencyProperty ShowToolTipProperty =
            DependencyProperty.Register("ShowToolTip", typeof(bool), typeof(DXRichEditHyperlinkOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditHyperlinkOptions)d).OnShowToolTipChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHyperlinkOptions)d).OnShowToolTipCoerceValue((bool)v)
                ));
        /// <summary>
        /// The default modifier is Keys.Control alone; ShowToolTip and EnableUriCorrection both
        /// default to true.
        /// </summary>
        public static readonly DependencyProperty ModifierKeysProperty =
            DependencyProperty.Register("ModifierKeys", typeof(Keys), typeof(DXRichEditHyperlinkOptions),
                new FrameworkPropertyMetadata(Keys.Control,
                    (d, e) => ((DXRichEditHyperlinkOptions)d).OnModifierKeysChanged((Keys)e.OldValue, (Keys)e.NewValue),
                    (d, v) => ((DXRichEditHyperlinkOptions)d).OnModifierKeysCoerceValue((Keys)v)
                ));
        public static readonly DependencyProperty EnableUriCorrectionProperty =
            DependencyProperty.Register("EnableUriCorrection", typeof(bool), typeof(DXRichEditHyperlinkOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditHyperlinkOptions)d).OnEnableUriCorrectionChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHyperlinkOptions)d).OnEnableUriCorrectionCoerceValue((bool)v)
                ));
    }
}
