/*
 * Mirrors five printing settings of the wrapped PrintingOptions as WPF dependency properties: four
 * flags for page background, comment background, comment fill and refreshing document variables
 * before printing, plus the print preview form kind. Each property's coerce callback forwards the
 * new value to Source and may replace it with what Source holds afterwards, keeping both sides
 * aligned. UpdateSourceProperties pushes all five values into Source in one batched update, while
 * UpdateOwnProperties copies them from Source back into the dependency properties.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditPrintingOptions : DXRichEditOptionsBase<PrintingOptions> {
        /// <summary>
        /// Defaults to false, so this is the only flag in the class that starts off; the registered
        /// name must match the CLR wrapper.
        /// </summary>
        public static readonly DependencyProperty EnablePageBackgroundOnPrintProperty = DependencyProperty.Register("EnablePageBackgroundOnPrint", typeof(bool),
            typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(false, (d, e) => { ((DXRichEditPrintingOptions)d).OnEnablePageBackgroundOnPrintChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPrintingOptions)d).OnEnablePageBackgroundOnPrintCoerceValue((bool)v); }));

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static readonly DependencyProperty EnableCommentBackgroundOnPrintProperty = DependencyProperty.Register("EnableCommentBackgroundOnPrint", typeof(bool),
            typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(true, (d, e) => { ((DXRichEditPrintingOptions)d).OnEnableCommentBackgroundOnPrintChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPrintingOptions)d).OnEnableCommentBackgroundOnPrintCoerceValue((bool)v); }));

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static readonly DependencyProperty EnableCommentFillOnPrintProperty = DependencyProperty.Register("EnableCommentFillOnPrint", typeof(bool),
            typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(true, (d, e) => { ((DXRichEditPrintingOptions)d).OnEnableCommentFillOnPrintChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPrintingOptions)d).OnEnableCommentFillOnPrintCoerceValue((bool)v); }));

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static readonly DependencyProperty UpdateDocVariablesBeforePrintProperty = DependencyProperty.Register("UpdateDocVariablesBeforePrint", typeof(bool),
            typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(true, (d, e) => { ((DXRichEditPrintingOptions)d).OnUpdateDocVariablesBeforePrintChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPrintingOptions)d).OnUpdateDocVariablesBeforePrintCoerceValue((bool)v); }));

        /// <summary>
        /// Defaults to PrintPreviewFormKind.Ribbon; the value is an enum, so the coerce callback
        /// and getter cast it from object.
        /// </summary>
        public static readonly DependencyProperty PrintPreviewFormKindProperty = DependencyProperty.Register("PrintPreviewFormKind", typeof(PrintPreviewFormKind),
            typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(PrintPreviewFormKind.Ribbon, (d, e) => { ((DXRichEditPrintingOptions)d).OnPrintPreviewFormKindChanged((PrintPreviewFormKind)e.OldValue, (PrintPreviewFormKind)e.NewValue); }, (d, v) => { return ((DXRichEditPrintingOptions)d).OnPrintPreviewFormKindCoerceValue((PrintPreviewFormKind)v); }));

        public DXRichEditPrintingOptions() {
        }
        void OnEnablePageBackgroundOnPrintChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Example: setting true assigns Source.EnablePageBackgroundOnPrint = true; when
        /// UpdateSourceProperty returns true the dependency property stores the value read back
        /// from Source, so Source's result wins, and when it returns false true is stored as
        /// passed.
        /// </summary>
        object OnEnablePageBackgroundOnPrintCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.EnablePageBackgroundOnPrint = value))
                return Source.EnablePageBackgroundOnPrint;
            return value;
        }
        [DescriptionAttribute("Gets or sets whether the page background is printed in printouts or exported in graphic formats such as PDF. This is a dependency property.")]
        public bool EnablePageBackgroundOnPrint {
            get { return (bool)GetValue(EnablePageBackgroundOnPrintProperty); }
            set { SetValue(EnablePageBackgroundOnPrintProperty, value); }
        }
        void OnEnableCommentBackgroundOnPrintChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Same write-through rule as the page background flag.
        /// </summary>
        object OnEnableCommentBackgroundOnPrintCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.EnableCommentBackgroundOnPrint = value))
                return Source.EnableCommentBackgroundOnPrint;
            return value;
        }
        [DescriptionAttribute("Gets or sets whether to print the background of the document's margin containing comment balloons. This is a dependency property.")]
        public bool EnableCommentBackgroundOnPrint {
            get { return (bool)GetValue(EnableCommentBackgroundOnPrintProperty); }
            set { SetValue(EnableCommentBackgroundOnPrintProperty, value); }
        }
        void OnEnableCommentFillOnPrintChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Same write-through rule, for the comment fill flag.
        /// </summary>
        object OnEnableCommentFillOnPrintCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.EnableCommentFillOnPrint = value))
                return Source.EnableCommentFillOnPrint;
            return value;
        }
        [DescriptionAttribute("Gets or sets whether to print the background color of the comment balloons. This is a dependency property.")]
        public bool EnableCommentFillOnPrint {
            get { return (bool)GetValue(EnableCommentFillOnPrintProperty); }
            set { SetValue(EnableCommentFillOnPrintProperty, value); }
        }
        void OnUpdateDocVariablesBeforePrintChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Same write-through rule, for the document variables flag.
        /// </summary>
        object OnUpdateDocVariablesBeforePrintCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UpdateDocVariablesBeforePrint = value))
                return Source.UpdateDocVariablesBeforePrint;
            return value;
        }
        [DescriptionAttribute("Gets or sets whether the fields are automatically updated before a document is printed. This is a dependency property.")]
        public bool UpdateDocVariablesBeforePrint {
            get { return (bool)GetValue(UpdateDocVariablesBeforePrintProperty); }
            set { SetValue(UpdateDocVariablesBeforePrintProperty, value); }
        }
        void OnPrintPreviewFormKindChanged(PrintPreviewFormKind oldValue, PrintPreviewFormKind newValue) {
        }
        /// <summary>
        /// Same write-through rule for the enum value; what Source returns after the assignment
        /// becomes the stored kind when UpdateSourceProperty returns true.
        /// </summary>
        object OnPrintPreviewFormKindCoerceValue(PrintPreviewFormKind value) {
            if (UpdateSourceProperty(() => Source.PrintPreviewFormKind = value))
                return Source.PrintPreviewFormKind;
            return value;
        }
        [DescriptionAttribute("Specifies the user interface of the Print Preview form. This is a dependency property.")]
        public PrintPreviewFormKind PrintPreviewFormKind {
            get { return (PrintPreviewFormKind)GetValue(PrintPreviewFormKindProperty); }
            set { SetValue(PrintPreviewFormKindProperty, value); }
        }
        /// <summary>
        /// Copies all five current values into Source; BeginUpdate/EndUpdate groups the assignments
        /// into one update instead of five separate ones.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.EnablePageBackgroundOnPrint = EnablePageBackgroundOnPrint;
            Source.EnableCommentBackgroundOnPrint = EnableCommentBackgroundOnPrint;
            Source.EnableCommentFillOnPrint = EnableCommentFillOnPrint;
            Source.UpdateDocVariablesBeforePrint = UpdateDocVariablesBeforePrint;
            Source.PrintPreviewFormKind = PrintPreviewFormKind;
            Source.EndUpdate();
        }
        /// <summary>
        /// Reverse direction: reads each of the five values from Source and stores it through
        /// SetPropertyValue.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(EnablePageBackgroundOnPrintProperty, Source.EnablePageBackgroundOnPrint);
            SetPropertyValue(EnableCommentBackgroundOnPrintProperty, Source.EnableCommentBackgroundOnPrint);
            SetPropertyValue(EnableCommentFillOnPrintProperty, Source.EnableCommentFillOnPrint);
            SetPropertyValue(UpdateDocVariablesBeforePrintProperty, Source.UpdateDocVariablesBeforePrint);
            SetPropertyValue(PrintPreviewFormKindProperty, Source.PrintPreviewFormKind);
        }
        /// <summary>
        /// Freezable cloning creates its copy through this override, so a clone keeps this derived
        /// type.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditPrintingOptions();
        }
    }
}
