/*
 * Exposes five spell-check settings held in a SpellCheckerOptions object as WPF dependency
 * properties and keeps the two sides in step. Assigning a property runs its coerce callback, which
 * writes the new value into Source through UpdateSourceProperty. When that call returns true, the
 * callback adopts whatever Source then reports as the property's value. UpdateSourceProperties
 * pushes every dependency-property value into Source inside one BeginUpdate/EndUpdate pair, and
 * UpdateOwnProperties pulls the Source values back; when either runs is decided by the base class.
 */
using System.ComponentModel;
using DevExpress.IxriVik;
using System.Windows;

namespace DevExpress.Garsator.RichEdit {
    /// <summary>
    /// Source, UpdateSourceProperty and SetPropertyValue are inherited; this class only supplies
    /// the per-property wiring between its dependency properties and the SpellCheckerOptions
    /// fields.
    /// </summary>
    public class DXRichEditSpellCheckerOptions : DXRichEditOptionsBase<SpellCheckerOptions> {
        public DXRichEditSpellCheckerOptions() : base() {
        }
        #region AutoDetectDocumentCulture

        void OnAutoDetectDocumentCultureChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Coerce callback for AutoDetectDocumentCulture: the lambda assigns the incoming value to
        /// Source. If UpdateSourceProperty returns true, the method returns Source's value read
        /// back, so the dependency property stores what Source ended up holding. Otherwise the
        /// incoming value is kept as is. The other four properties follow this same pattern.
        /// </summary>
        object OnAutoDetectDocumentCultureCoerceValue(bool value) {
            if (UpdateSourceProperty(() => {
                Source.AutoDetectDocumentCulture = value;
            })) return Source.AutoDetectDocumentCulture;
            return value;
        }
        [Description("Gets or sets whether the spell checker should ignore language settings for document ranges and determine the language automatically. This is a dependency property.")]
        public bool AutoDetectDocumentCulture {
            get { return (bool)GetValue(AutoDetectDocumentCultureProperty); }
            set { SetValue(AutoDetectDocumentCultureProperty, value); }
        }
        /// <summary>
        /// Default is true; the metadata routes changes to OnAutoDetectDocumentCultureChanged and
        /// coercion to the method above, casting the sender to this class and the boxed values to
        /// bool.
        /// </summary>
        public static readonly DependencyProperty AutoDetectDocumentCultureProperty =
            DependencyProperty.Register("AutoDetectDocumentCulture", typeof(bool), typeof(DXRichEditSpellCheckerOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnAutoDetectDocumentCultureChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditSpellCheckerOptions)d).OnAutoDetectDocumentCultureCoerceValue((bool)v)));
        #endregion
        #region IgnoreNoProof

        void OnIgnoreNoProofChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreNoProofCoerceValue(bool value) {
            if (UpdateSourceProperty(() => {
                Source.IgnoreNoProof = value;
            })) return Source.IgnoreNoProof;
            return value;
        }
        [Description("Gets or sets whether the spell checker should ignore \"no-proof\" settings for text ranges in a document. This is a dependency property.")]
        public bool IgnoreNoProof {
            get { return (bool)GetValue(IgnoreNoProofProperty); }
            set { SetValue(IgnoreNoProofProperty, value); }
        }
        /// <summary>
        /// Default is false, unlike the other two bool options here, which default to true.
        /// </summary>
        public static readonly DependencyProperty IgnoreNoProofProperty =
            DependencyProperty.Register("IgnoreNoProof", typeof(bool), typeof(DXRichEditSpellCheckerOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnIgnoreNoProofChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditSpellCheckerOptions)d).OnIgnoreNoProofCoerceValue((bool)v)));
        #endregion


        #region UpperErrorLimit
        void OnUpperErrorLimitChanged(int oldValue, int newValue) {
        }
        /// <summary>
        /// Example: setting UpperErrorLimit to 500 calls this with 500, and the lambda sets
        /// Source.UpperErrorLimit = 500. If UpdateSourceProperty returns true, the coerced result
        /// is Source.UpperErrorLimit as read afterwards, and OnUpperErrorLimitChanged then receives
        /// 2000 and that result. No range check against LowerErrorLimit is made here.
        /// </summary>
        object OnUpperErrorLimitCoerceValue(int value) {
            if (UpdateSourceProperty(() => {
                Source.UpperErrorLimit = value;
            })) return Source.UpperErrorLimit;
            return value;
        }
        [Description("Gets or sets the number of errors at which the spell check stops. This is a dependency property.")]
        public int UpperErrorLimit {
            get { return (int)GetValue(UpperErrorLimitProperty); }
            set { SetValue(UpperErrorLimitProperty, value); }
        }
        /// <summary>
        /// Default 2000, twice the LowerErrorLimit default of 1000.
        /// </summary>
        public static readonly DependencyProperty UpperErrorLimitProperty =
            DependencyProperty.Register("UpperErrorLimit", typeof(int), typeof(DXRichEditSpellCheckerOptions), new FrameworkPropertyMetadata(2000, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnUpperErrorLimitChanged((int)e.OldValue, (int)e.NewValue), (d, v) => ((DXRichEditSpellCheckerOptions)d).OnUpperErrorLimitCoerceValue((int)v)));
        #endregion

        #region LowerErrorLimit

        void OnLowerErrorLimitChanged(int oldValue, int newValue) {
        }
        object OnLowerErrorLimitCoerceValue(int value) {
            if (UpdateSourceProperty(() => {
                Source.LowerErrorLimit = value;
            })) return Source.LowerErrorLimit;
            return value;
        }
        [Description("Gets or sets the number of misspelled words at which spell check is resumed after it has been stopped due to the high number of misspellings. This is a dependency property.")]
        public int LowerErrorLimit {
            get { return (int)GetValue(LowerErrorLimitProperty); }
            set { SetValue(LowerErrorLimitProperty, value); }
        }
        /// <summary>
        /// Default 1000; nothing in this class keeps it below UpperErrorLimit, since each coerce
        /// callback looks only at its own value.
        /// </summary>
        public static readonly DependencyProperty LowerErrorLimitProperty =
            DependencyProperty.Register("LowerErrorLimit", typeof(int), typeof(DXRichEditSpellCheckerOptions), new FrameworkPropertyMetadata(1000, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnLowerErrorLimitChanged((int)e.OldValue, (int)e.NewValue), (d, v) => ((DXRichEditSpellCheckerOptions)d).OnLowerErrorLimitCoerceValue((int)v)));
        #endregion

        #region ClearErrorsAfterLimitExceeded

        void OnClearErrorsAfterLimitExceededChanged(bool oldValue, bool newValue) {
        }
        object OnClearErrorsAfterLimitExceededCoerceValue(bool value) {
            if (UpdateSourceProperty(() => {
                Source.ClearErrorsAfterLimitExceeded = value;
            })) return Source.ClearErrorsAfterLimitExceeded;
            return value;
        }
        [Description("Specifies whether the spell check stops and the list of misspelled words is cleared when the number of found misspellings exceeds a predefined limit. This is a dependency property.")]
        public bool ClearErrorsAfterLimitExceeded {
            get { return (bool)GetValue(ClearErrorsAfterLimitExceededProperty); }
            set { SetValue(ClearErrorsAfterLimitExceededProperty, value); }
        }
        public static readonly DependencyProperty ClearErrorsAfterLimitExceededProperty =
            DependencyProperty.Register("ClearErrorsAfterLimitExceeded", typeof(bool), typeof(DXRichEditSpellCheckerOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnClearErrorsAfterLimitExceededChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditSpellCheckerOptions)d).OnClearErrorsAfterLimitExceededCoerceValue((bool)v)));
        #endregion

        /// <summary>
        /// Writes all five current property values into Source, with the assignments grouped into
        /// one BeginUpdate/EndUpdate block on Source.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.AutoDetectDocumentCulture = AutoDetectDocumentCulture;
            Source.IgnoreNoProof = IgnoreNoProof;
            Source.UpperErrorLimit = UpperErrorLimit;
            Source.LowerErrorLimit = LowerErrorLimit;
            Source.ClearErrorsAfterLimitExceeded = ClearErrorsAfterLimitExceeded;
            Source.EndUpdate();
        }
        /// <summary>
        /// Reverse direction: copies each Source value into the matching dependency property
        /// through SetPropertyValue, so a change made directly on Source appears on this object
        /// once the base class calls this method.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(AutoDetectDocumentCultureProperty, Source.AutoDetectDocumentCulture);
            SetPropertyValue(IgnoreNoProofProperty, Source.IgnoreNoProof);
            SetPropertyValue(UpperErrorLimitProperty, Source.UpperErrorLimit);
            SetPropertyValue(LowerErrorLimitProperty, Source.LowerErrorLimit);
            SetPropertyValue(ClearErrorsAfterLimitExceededProperty, Source.ClearErrorsAfterLimitExceeded);
        }
        /// <summary>
        /// WPF's Freezable cloning calls this to obtain a fresh instance of the concrete type, so a
        /// clone is a DXRichEditSpellCheckerOptions and carries these properties.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditSpellCheckerOptions();
        }
    }
}
