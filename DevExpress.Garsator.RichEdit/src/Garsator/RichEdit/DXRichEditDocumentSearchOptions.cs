/*
 * Exposes the engine's DocumentSearchOptions as one WPF dependency property so it can be bound in
 * XAML, and keeps it in step with a Source of that type both ways. The coerce callback pushes each
 * new value into Source, UpdateSourceProperties copies the value over as a batch, and
 * UpdateOwnProperties reads it back.
 */
using System.Windows;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditDocumentSearchOptions : DXRichEditOptionsBase<DocumentSearchOptions> {
        public DXRichEditDocumentSearchOptions() {
        }
        private void OnRegExResultMaxGuaranteedLengthChanged(int oldValue, int newValue) {
        }
        /// <summary>
        /// WPF runs this on every set. If UpdateSourceProperty returns true, the property takes the
        /// value Source holds after the assignment; otherwise it keeps the incoming value.
        /// </summary>
        private object OnRegExResultMaxGuaranteedLengthCoerceValue(int value) {
            if (UpdateSourceProperty(() => Source.RegExResultMaxGuaranteedLength = value))
                return Source.RegExResultMaxGuaranteedLength;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets the maximum length of a string that can be obtained in a regular expression search. This is a dependency property.")
        ]
        public int RegExResultMaxGuaranteedLength {
            get { return (int)GetValue(RegExResultMaxGuaranteedLengthProperty); }
            set { SetValue(RegExResultMaxGuaranteedLengthProperty, value); }
        }

        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.RegExResultMaxGuaranteedLength = RegExResultMaxGuaranteedLength;
            Source.EndUpdate();
        }
        protected override void UpdateOwnProperties() {
            SetPropertyValue(RegExResultMaxGuaranteedLengthProperty, Source.RegExResultMaxGuaranteedLength);
        }
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditDocumentSearchOptions();
        }
        /// <summary>
        /// The default is 128. The callbacks cast the sender to this class and unbox the values to
        /// int.
        /// </summary>
        public static readonly DependencyProperty RegExResultMaxGuaranteedLengthProperty = DependencyProperty.Register("RegExResultMaxGuaranteedLength", typeof(int), typeof(DXRichEditDocumentSearchOptions), new FrameworkPropertyMetadata(128, (d,e) => ((DXRichEditDocumentSearchOptions)d).OnRegExResultMaxGuaranteedLengthChanged((int)e.OldValue, (int)e.NewValue), (d,v) => ((DXRichEditDocumentSearchOptions)d).OnRegExResultMaxGuaranteedLengthCoerceValue((int)v)));
    }
}
