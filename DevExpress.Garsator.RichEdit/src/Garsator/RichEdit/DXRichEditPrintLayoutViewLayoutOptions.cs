/*
 * Mirrors two table-layout flags of the wrapped PrintLayoutViewLayoutOptions as WPF dependency
 * properties, both defaulting to false. Setting either property writes the value into Source from
 * its coerce callback and may adopt the value Source holds afterwards. UpdateSourceProperties
 * pushes both flags into Source in one batched update, and UpdateOwnProperties reads both back
 * from Source into the dependency properties.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditPrintLayoutViewLayoutOptions : DXRichEditOptionsBase<PrintLayoutViewLayoutOptions> {
        /// <summary>
        /// Defaults to false; the registered name must match the CLR wrapper, and the coerce
        /// callback below is where the value reaches Source.
        /// </summary>
        public static readonly DependencyProperty AllowTablesToExtendIntoMarginsProperty = DependencyProperty.Register("AllowTablesToExtendIntoMargins", typeof(bool),
            typeof(DXRichEditPrintLayoutViewLayoutOptions), new FrameworkPropertyMetadata(false, (d, e) => { ((DXRichEditPrintLayoutViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPrintLayoutViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsCoerceValue((bool)v); }));

        public static readonly DependencyProperty MatchHorizontalTableIndentsToTextEdgeProperty = DependencyProperty.Register("MatchHorizontalTableIndentsToTextEdge", typeof(bool),
            typeof(DXRichEditPrintLayoutViewLayoutOptions), new FrameworkPropertyMetadata(false, (d, e) => { ((DXRichEditPrintLayoutViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPrintLayoutViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeCoerceValue((bool)v); }));

        public DXRichEditPrintLayoutViewLayoutOptions() {
        }
        void OnAllowTablesToExtendIntoMarginsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Example: setting true assigns Source.AllowTablesToExtendIntoMargins = true; if
        /// UpdateSourceProperty reports true, the stored value is whatever Source returns
        /// afterwards, otherwise true is kept as passed.
        /// </summary>
        object OnAllowTablesToExtendIntoMarginsCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.AllowTablesToExtendIntoMargins = value))
                return Source.AllowTablesToExtendIntoMargins;
            return value;
        }
        [DescriptionAttribute("")]
        public bool AllowTablesToExtendIntoMargins {
            get { return (bool)GetValue(AllowTablesToExtendIntoMarginsProperty); }
            set { SetValue(AllowTablesToExtendIntoMarginsProperty, value); }
        }
        void OnMatchHorizontalTableIndentsToTextEdgeChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Same write-through rule as the margins flag, applied to the indent flag.
        /// </summary>
        object OnMatchHorizontalTableIndentsToTextEdgeCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.MatchHorizontalTableIndentsToTextEdge = value))
                return Source.MatchHorizontalTableIndentsToTextEdge;
            return value;
        }
        [DescriptionAttribute("")]
        public bool MatchHorizontalTableIndentsToTextEdge {
            get { return (bool)GetValue(MatchHorizontalTableIndentsToTextEdgeProperty); }
            set { SetValue(MatchHorizontalTableIndentsToTextEdgeProperty, value); }
        }
        /// <summary>
        /// Pushes both current values into Source; BeginUpdate/EndUpdate groups the two assignments
        /// into one update.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.AllowTablesToExtendIntoMargins = AllowTablesToExtendIntoMargins;
            Source.MatchHorizontalTableIndentsToTextEdge = MatchHorizontalTableIndentsToTextEdge;
            Source.EndUpdate();
        }
        /// <summary>
        /// Pulls both flags from Source back into the dependency properties.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(AllowTablesToExtendIntoMarginsProperty, Source.AllowTablesToExtendIntoMargins);
            SetPropertyValue(MatchHorizontalTableIndentsToTextEdgeProperty, Source.MatchHorizontalTableIndentsToTextEdge);
        }
        /// <summary>
        /// Freezable cloning calls this, so copies stay of this derived type.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditPrintLayoutViewLayoutOptions();
        }
    }
}
