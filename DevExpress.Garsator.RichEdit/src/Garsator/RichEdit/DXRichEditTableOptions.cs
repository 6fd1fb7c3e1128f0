/*
 * Mirrors the GridLines setting of a TableOptions object as a WPF dependency property, using the
 * same scheme as the spell-checker options. The coerce callback forwards each new value to Source
 * and may adopt Source's value back. UpdateSourceProperties pushes the property into Source inside
 * BeginUpdate/EndUpdate, and UpdateOwnProperties pulls it back.
 */
using System.ComponentModel;
using DevExpress.IxriVik;
using System.Windows;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditTableOptions : DXRichEditOptionsBase<TableOptions> {
        public DXRichEditTableOptions() : base() {
        }

        #region GridLines
        void OnGridLinesChanged(RichEditTableGridLinesVisibility oldValue, RichEditTableGridLinesVisibility newValue) {
        }
        /// <summary>
        /// If UpdateSourceProperty returns true, the stored value is Source.GridLines as read after
        /// the assignment; otherwise the requested enum value is kept.
        /// </summary>
        object OnGridLinesCoerceValue(RichEditTableGridLinesVisibility value) {
            if (UpdateSourceProperty(() => {
                Source.GridLines = value;
            })) return Source.GridLines;
            return value;
        }
        [Description("Gets or sets whether the boundaries of cells without borders applied are visible. This is a dependency property.")]
        public RichEditTableGridLinesVisibility GridLines {
            get { return (RichEditTableGridLinesVisibility)GetValue(GridLinesProperty); }
            set { SetValue(GridLinesProperty, value); }
        }
        /// <summary>
        /// Default is RichEditTableGridLinesVisibility.Auto.
        /// </summary>
        public static readonly DependencyProperty GridLinesProperty =
            DependencyProperty.Register("GridLines", typeof(RichEditTableGridLinesVisibility), typeof(DXRichEditTableOptions), new FrameworkPropertyMetadata(RichEditTableGridLinesVisibility.Auto, (d, e) => ((DXRichEditTableOptions)d).OnGridLinesChanged((RichEditTableGridLinesVisibility)e.OldValue, (RichEditTableGridLinesVisibility)e.NewValue), (d, v) => ((DXRichEditTableOptions)d).OnGridLinesCoerceValue((RichEditTableGridLinesVisibility)v)));
        #endregion
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.GridLines = GridLines;
            Source.EndUpdate();
        }
        protected override void UpdateOwnProperties() {
            SetPropertyValue(GridLinesProperty, Source.GridLines);
        }
        /// <summary>
        /// Lets Freezable cloning create a DXRichEditTableOptions rather than the base type.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditTableOptions();
        }
    }
}
