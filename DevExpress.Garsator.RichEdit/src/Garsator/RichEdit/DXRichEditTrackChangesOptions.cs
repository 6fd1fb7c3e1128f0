/*
 * Exposes the rich edit control's track-changes display settings as WPF dependency properties that
 * mirror a TrackChangesOptions held in Source. These settings are revision colors for text and
 * table cells, markup styles, review mode and the changed-lines indicator position. Each
 * property's coerce callback writes the new value into Source. When the base helper
 * UpdateSourceProperty returns true, the callback adopts whatever Source then holds, so the two
 * sides stay in step one property at a time. The overrides UpdateSourceProperties and
 * UpdateOwnProperties copy all sixteen values at once, in opposite directions. CreateInstanceCore
 * lets the Freezable machinery produce new instances of this type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Core.Native;
using System.Windows.Documents;
using System.Drawing.Printing;
using System.Windows.Threading;
using System.ComponentModel;
using DevExpress.Garsator.Core;
using DevExpress.IxriVik.Utils;
using DevExpress.IxriVik;
using DevExpress.IxriVik.API.Native;
using DevExpress.IxriVik.Export;
using DevExpress.IxriVik.Layout;
using DevExpress.IxriVik.Commands;
using DevExpress.Office.Utils;
using DevExpress.Office.Internal;
using DevExpress.Office.Layout;
using System.Windows.Automation.Peers;
using DevExpress.Office.Model;
using DevExpress.Office;
using DevExpress.Utils;

namespace DevExpress.Garsator.RichEdit {
    using DevExpress.IxriVik.Model;
    using DevExpress.Utils.Controls;
    
    /// <summary>
    /// Relies on DXRichEditOptionsBase for Source, UpdateSourceProperty, SetPropertyValue and
    /// RaiseSpecialPropertyChanged. Each option exists twice, as a dependency property here and as
    /// a plain property on Source, and the members below keep those two copies equal.
    /// </summary>
    public class DXRichEditTrackChangesOptions : DXRichEditOptionsBase<TrackChangesOptions> {
        #region Dependency Properties

        /// <summary>
        /// Every registration below has the same shape: a default value, a changed callback and a
        /// coerce callback. Each callback is a static lambda that casts the DependencyObject to
        /// this class and forwards to an instance method, with the values cast to the property's
        /// enum. The typeof in Register and the casts in both lambdas must name the same enum.
        /// Inserted text defaults to RevisionColor.ByAuthor.
        /// </summary>
        public static readonly DependencyProperty InsertionColorProperty = DependencyProperty.Register("InsertionColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(RevisionColor.ByAuthor, (d, e) => ((DXRichEditTrackChangesOptions)d).OnInsertionColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnInsertionColorCoerceValue((RevisionColor)v)));

        /// <summary>
        /// Deleted text also defaults to ByAuthor, like insertions. By default, the two are told
        /// apart by their styles, Underline and Strikethrough, which are registered further down.
        /// </summary>
        public static readonly DependencyProperty DeletionColorProperty = DependencyProperty.Register("DeletionColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(RevisionColor.ByAuthor, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDeletionColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDeletionColorCoerceValue((RevisionColor)v)));

        /// <summary>
        /// Moved-from content defaults to the fixed Green rather than ByAuthor. MovedToColor uses
        /// the same default, so both ends of a move start out in one color.
        /// </summary>
        public static readonly DependencyProperty MovedFromColorProperty = DependencyProperty.Register("MovedFromColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(RevisionColor.Green, (d, e) => ((DXRichEditTrackChangesOptions)d).OnMovedFromColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnMovedFromColorCoerceValue((RevisionColor)v)));

        /// <summary>
        /// Shares the Green default with MovedFromColor, so changing only one of the two defaults
        /// makes the source and destination of a move start out in different colors.
        /// </summary>
        public static readonly DependencyProperty MovedToColorProperty = DependencyProperty.Register("MovedToColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(RevisionColor.Green, (d, e) => ((DXRichEditTrackChangesOptions)d).OnMovedToColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnMovedToColorCoerceValue((RevisionColor)v)));

        /// <summary>
        /// Formatting changes default to ByAuthor. This color pairs with DisplayFormatting, whose
        /// default, registered below, is None.
        /// </summary>
        public static readonly DependencyProperty FormattingColorProperty = DependencyProperty.Register("FormattingColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(RevisionColor.ByAuthor, (d, e) => ((DXRichEditTrackChangesOptions)d).OnFormattingColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnFormattingColorCoerceValue((RevisionColor)v)));

        /// <summary>
        /// The four table-cell colors use TableCellRevisionColor, not RevisionColor, and each cell
        /// kind starts with a different default. Inserted cells start as LightBlue.
        /// </summary>
        public static readonly DependencyProperty InsertedCellColorProperty = DependencyProperty.Register("InsertedCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(TableCellRevisionColor.LightBlue, (d, e) => ((DXRichEditTrackChangesOptions)d).OnInsertedCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnInsertedCellColorCoerceValue((TableCellRevisionColor)v)));

        /// <summary>
        /// Deleted cells default to Pink.
        /// </summary>
        public static readonly DependencyProperty DeletedCellColorProperty = DependencyProperty.Register("DeletedCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(TableCellRevisionColor.Pink, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDeletedCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDeletedCellColorCoerceValue((TableCellRevisionColor)v)));

        /// <summary>
        /// Merged cells default to LightYellow.
        /// </summary>
        public static readonly DependencyProperty MergedCellColorProperty = DependencyProperty.Register("MergedCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(TableCellRevisionColor.LightYellow, (d, e) => ((DXRichEditTrackChangesOptions)d).OnMergedCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnMergedCellColorCoerceValue((TableCellRevisionColor)v)));

        /// <summary>
        /// Split cells default to LightOrange, which completes four distinct cell defaults:
        /// LightBlue, Pink, LightYellow and LightOrange.
        /// </summary>
        public static readonly DependencyProperty SplitCellColorProperty = DependencyProperty.Register("SplitCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(TableCellRevisionColor.LightOrange, (d, e) => ((DXRichEditTrackChangesOptions)d).OnSplitCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnSplitCellColorCoerceValue((TableCellRevisionColor)v)));

        /// <summary>
        /// Review mode defaults to AllMarkup.
        /// </summary>
        public static readonly DependencyProperty DisplayForReviewModeProperty = DependencyProperty.Register("DisplayForReviewMode", typeof(DisplayForReviewMode), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(DisplayForReviewMode.AllMarkup, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayForReviewModeChanged((DisplayForReviewMode)e.OldValue, (DisplayForReviewMode)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayForReviewModeCoerceValue((DisplayForReviewMode)v)));

        /// <summary>
        /// Inserted text defaults to Underline. DisplayMovedToStyle reuses this
        /// DisplayInsertionStyle enum.
        /// </summary>
        public static readonly DependencyProperty DisplayInsertionStyleProperty = DependencyProperty.Register("DisplayInsertionStyle", typeof(DisplayInsertionStyle), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(DisplayInsertionStyle.Underline, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayInsertionStyleChanged((DisplayInsertionStyle)e.OldValue, (DisplayInsertionStyle)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayInsertionStyleCoerceValue((DisplayInsertionStyle)v)));

        /// <summary>
        /// Deleted text defaults to Strikethrough. DisplayMovedFromStyle reuses this
        /// DisplayDeletionStyle enum.
        /// </summary>
        public static readonly DependencyProperty DisplayDeletionStyleProperty = DependencyProperty.Register("DisplayDeletionStyle", typeof(DisplayDeletionStyle), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(DisplayDeletionStyle.Strikethrough, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayDeletionStyleChanged((DisplayDeletionStyle)e.OldValue, (DisplayDeletionStyle)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayDeletionStyleCoerceValue((DisplayDeletionStyle)v)));

        /// <summary>
        /// Changed-line indicators default to Outside.
        /// </summary>
        public static readonly DependencyProperty ChangedLinesMarkupPositionProperty = DependencyProperty.Register("ChangedLinesMarkupPosition", typeof(ChangedLinesMarkupPosition), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(ChangedLinesMarkupPosition.Outside, (d, e) => ((DXRichEditTrackChangesOptions)d).OnChangedLinesMarkupPositionChanged((ChangedLinesMarkupPosition)e.OldValue, (ChangedLinesMarkupPosition)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnChangedLinesMarkupPositionCoerceValue((ChangedLinesMarkupPosition)v)));

        /// <summary>
        /// Registered with the DisplayDeletionStyle enum instead of a type of its own, so
        /// moved-from text offers the same styles as deletions. Its default is DoubleStrikethrough
        /// rather than Strikethrough.
        /// </summary>
        public static readonly DependencyProperty DisplayMovedFromStyleProperty = DependencyProperty.Register("DisplayMovedFromStyle", typeof(DisplayDeletionStyle), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(DisplayDeletionStyle.DoubleStrikethrough, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedFromStyleChanged((DisplayDeletionStyle)e.OldValue, (DisplayDeletionStyle)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedFromStyleCoerceValue((DisplayDeletionStyle)v)));

        /// <summary>
        /// Registered with the DisplayInsertionStyle enum and defaulting to DoubleUnderline, the
        /// counterpart of DisplayMovedFromStyle on the insertion side.
        /// </summary>
        public static readonly DependencyProperty DisplayMovedToStyleProperty = DependencyProperty.Register("DisplayMovedToStyle", typeof(DisplayInsertionStyle), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(DisplayInsertionStyle.DoubleUnderline, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedToStyleChanged((DisplayInsertionStyle)e.OldValue, (DisplayInsertionStyle)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedToStyleCoerceValue((DisplayInsertionStyle)v)));

        /// <summary>
        /// Formatting markup defaults to DisplayFormatting.None.
        /// </summary>
        public static readonly DependencyProperty DisplayFormattingProperty = DependencyProperty.Register("DisplayFormatting", typeof(DisplayFormatting), typeof(DXRichEditTrackChangesOptions),
                new FrameworkPropertyMetadata(DisplayFormatting.None, (d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayFormattingChanged((DisplayFormatting)e.OldValue, (DisplayFormatting)e.NewValue), (d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayFormattingCoerceValue((DisplayFormatting)v)));
        #endregion

        #region InsertionColor
        /// <summary>
        /// WPF runs the coerce callback before this changed callback, so Source has already been
        /// updated when this one fires. This handler acts on neither value, which leaves the coerce
        /// method below as the only route to Source.
        /// </summary>
        private void OnInsertionColorChanged(RevisionColor oldValue, RevisionColor newValue) {
        }
        /// <summary>
        /// For example, setting InsertionColor to Green calls this with Green and hands
        /// UpdateSourceProperty a lambda that assigns Source.InsertionColor = Green. On true, the
        /// value read back from Source.InsertionColor becomes the effective value. On false, Green
        /// is returned unchanged.
        /// </summary>
        private object OnInsertionColorCoerceValue(RevisionColor value) {
            return UpdateSourceProperty(() => Source.InsertionColor = value) ? Source.InsertionColor : value;
        }
        /// <summary>
        /// The getter returns the coerced effective value, so after a true return from
        /// UpdateSourceProperty it reports what Source held rather than necessarily what was
        /// assigned.
        /// </summary>
        [Description("Specifies a color used to indicate inserted content.")]
		public RevisionColor InsertionColor { get { return (RevisionColor)GetValue(InsertionColorProperty); } set { SetValue(InsertionColorProperty, value); } }
        #endregion

        #region DeletionColor
        private void OnDeletionColorChanged(RevisionColor oldValue, RevisionColor newValue) {
        }
        /// <summary>
        /// Same write-then-read-back as InsertionColor. The assignment inside the lambda and the
        /// read-back must name the same Source property, or the effective value would be taken from
        /// a different option.
        /// </summary>
        private object OnDeletionColorCoerceValue(RevisionColor value) {
            return UpdateSourceProperty(() => Source.DeletionColor = value) ? Source.DeletionColor : value;
        }
        [Description("Specifies a color to indicate deletions.")]
		public RevisionColor DeletionColor { get { return (RevisionColor)GetValue(DeletionColorProperty); } set { SetValue(DeletionColorProperty, value); } }
        #endregion

        #region MovedFromColor
        private void OnMovedFromColorChanged(RevisionColor oldValue, RevisionColor newValue) {
        }
        /// <summary>
        /// Writes and reads back Source.MovedFromColor, leaving the requested value as the
        /// effective one when UpdateSourceProperty returns false.
        /// </summary>
        private object OnMovedFromColorCoerceValue(RevisionColor value) {
            return UpdateSourceProperty(() => Source.MovedFromColor = value) ? Source.MovedFromColor : value;
        }
        [Description("Specifies a color used to indicate the content moved from the target position.")]
		public RevisionColor MovedFromColor { get { return (RevisionColor)GetValue(MovedFromColorProperty); } set { SetValue(MovedFromColorProperty, value); } }
        #endregion

        #region MovedToColor
        private void OnMovedToColorChanged(RevisionColor oldValue, RevisionColor newValue) {
        }
        /// <summary>
        /// Same pattern against Source.MovedToColor. It is independent of MovedFromColor, so the
        /// two ends of a move can be given different colors.
        /// </summary>
        private object OnMovedToColorCoerceValue(RevisionColor value) {
            return UpdateSourceProperty(() => Source.MovedToColor = value) ? Source.MovedToColor : value;
        }
        [Description("Specifies a color used to indicate the content moved to the target position.")]
		public RevisionColor MovedToColor { get { return (RevisionColor)GetValue(MovedToColorProperty); } set { SetValue(MovedToColorProperty, value); } }
        #endregion

        #region FormattingColor
        private void OnFormattingColorChanged(RevisionColor oldValue, RevisionColor newValue) {
        }
        /// <summary>
        /// Same pattern against Source.FormattingColor.
        /// </summary>
        private object OnFormattingColorCoerceValue(RevisionColor value) {
            return UpdateSourceProperty(() => Source.FormattingColor = value) ? Source.FormattingColor : value;
        }
        [Description("Specifies a color used to indicate changed format options.")]
		public RevisionColor FormattingColor { get { return (RevisionColor)GetValue(FormattingColorProperty); } set { SetValue(FormattingColorProperty, value); } }
        #endregion

        #region InsertedCellColor
        private void OnInsertedCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {
        }
        /// <summary>
        /// Same pattern with TableCellRevisionColor values against Source.InsertedCellColor. The
        /// object return boxes the enum for WPF.
        /// </summary>
        private object OnInsertedCellColorCoerceValue(TableCellRevisionColor value) {
            return UpdateSourceProperty(() => Source.InsertedCellColor = value) ? Source.InsertedCellColor : value;
        }
        [Description("Specifies the color used to indicate inserted table cells.")]
		public TableCellRevisionColor InsertedCellColor { get { return (TableCellRevisionColor)GetValue(InsertedCellColorProperty); } set { SetValue(InsertedCellColorProperty, value); } }
        #endregion

        #region DeletedCellColor
        private void OnDeletedCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {
        }
        /// <summary>
        /// Same pattern against Source.DeletedCellColor.
        /// </summary>
        private object OnDeletedCellColorCoerceValue(TableCellRevisionColor value) {
            return UpdateSourceProperty(() => Source.DeletedCellColor = value) ? Source.DeletedCellColor : value;
        }
        [Description("Specifies a color to indicate a deleted table cell.")]
		public TableCellRevisionColor DeletedCellColor { get { return (TableCellRevisionColor)GetValue(DeletedCellColorProperty); } set { SetValue(DeletedCellColorProperty, value); } }
        #endregion

        #region MergedCellColor
        private void OnMergedCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {
        }
        /// <summary>
        /// Same pattern against Source.MergedCellColor.
        /// </summary>
        private object OnMergedCellColorCoerceValue(TableCellRevisionColor value) {
            return UpdateSourceProperty(() => Source.MergedCellColor = value) ? Source.MergedCellColor : value;
        }
        [Description("Specifies a color used to indicate merged cells.")]
		public TableCellRevisionColor MergedCellColor { get { return (TableCellRevisionColor)GetValue(MergedCellColorProperty); } set { SetValue(MergedCellColorProperty, value); } }
        #endregion

        #region SplitCellColor
        private void OnSplitCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {
        }
        /// <summary>
        /// Same pattern against Source.SplitCellColor, the last of the four cell colors.
        /// </summary>
        private object OnSplitCellColorCoerceValue(TableCellRevisionColor value) {
            return UpdateSourceProperty(() => Source.SplitCellColor = value) ? Source.SplitCellColor : value;
        }
        [Description("Specifies a color used to indicate split cells.")]
		public TableCellRevisionColor SplitCellColor { get { return (TableCellRevisionColor)GetValue(SplitCellColorProperty); } set { SetValue(SplitCellColorProperty, value); } }
        #endregion

        #region DisplayForReviewMode
        private void OnDisplayForReviewModeChanged(DisplayForReviewMode oldValue, DisplayForReviewMode newValue) {
        }
        /// <summary>
        /// Same pattern against Source.DisplayForReviewMode.
        /// </summary>
        private object OnDisplayForReviewModeCoerceValue(DisplayForReviewMode value) {
            return UpdateSourceProperty(() => Source.DisplayForReviewMode = value) ? Source.DisplayForReviewMode : value;
        }
        [Description("Specifies how to display document changes.")]
		public DisplayForReviewMode DisplayForReviewMode { get { return (DisplayForReviewMode)GetValue(DisplayForReviewModeProperty); } set { SetValue(DisplayForReviewModeProperty, value); } }
        #endregion

        #region DisplayInsertionStyle
        private void OnDisplayInsertionStyleChanged(DisplayInsertionStyle oldValue, DisplayInsertionStyle newValue) {
        }
        /// <summary>
        /// Same pattern against Source.DisplayInsertionStyle.
        /// </summary>
        private object OnDisplayInsertionStyleCoerceValue(DisplayInsertionStyle value) {
            return UpdateSourceProperty(() => Source.DisplayInsertionStyle = value) ? Source.DisplayInsertionStyle : value;
        }
        [Description("Specifies the style of the markup used to indicate inserted content.")]
		public DisplayInsertionStyle DisplayInsertionStyle { get { return (DisplayInsertionStyle)GetValue(DisplayInsertionStyleProperty); } set { SetValue(DisplayInsertionStyleProperty, value); } }
        #endregion

        #region DisplayDeletionStyle
        private void OnDisplayDeletionStyleChanged(DisplayDeletionStyle oldValue, DisplayDeletionStyle newValue) {
        }
        /// <summary>
        /// Same pattern against Source.DisplayDeletionStyle.
        /// </summary>
        private object OnDisplayDeletionStyleCoerceValue(DisplayDeletionStyle value) {
            return UpdateSourceProperty(() => Source.DisplayDeletionStyle = value) ? Source.DisplayDeletionStyle : value;
        }
        [Description("Specifies the style of the markup used to indicate deleted content.")]
		public DisplayDeletionStyle DisplayDeletionStyle { get { return (DisplayDeletionStyle)GetValue(DisplayDeletionStyleProperty); } set { SetValue(DisplayDeletionStyleProperty, value); } }
        #endregion

        #region ChangedLinesMarkupPosition
        private void OnChangedLinesMarkupPositionChanged(ChangedLinesMarkupPosition oldValue, ChangedLinesMarkupPosition newValue) {
        }
        /// <summary>
        /// Same pattern against Source.ChangedLinesMarkupPosition.
        /// </summary>
        private object OnChangedLinesMarkupPositionCoerceValue(ChangedLinesMarkupPosition value) {
            return UpdateSourceProperty(() => Source.ChangedLinesMarkupPosition = value) ? Source.ChangedLinesMarkupPosition : value;
        }
        [Description("Specifies the position of changed lines' indicators. This is a dependency property.")]
		public ChangedLinesMarkupPosition ChangedLinesMarkupPosition { get { return (ChangedLinesMarkupPosition)GetValue(ChangedLinesMarkupPositionProperty); } set { SetValue(ChangedLinesMarkupPositionProperty, value); } }
        #endregion

        #region DisplayMovedFromStyle
        private void OnDisplayMovedFromStyleChanged(DisplayDeletionStyle oldValue, DisplayDeletionStyle newValue) {
        }
        /// <summary>
        /// Takes a DisplayDeletionStyle to match the type used at registration. The value is
        /// written to and read back from Source.DisplayMovedFromStyle, so that property must accept
        /// the same enum.
        /// </summary>
        private object OnDisplayMovedFromStyleCoerceValue(DisplayDeletionStyle value) {
            return UpdateSourceProperty(() => Source.DisplayMovedFromStyle = value) ? Source.DisplayMovedFromStyle : value;
        }
        [Description("Specifies the style of the markup used to indicate the content moved from this position.")]
		public DisplayDeletionStyle DisplayMovedFromStyle { get { return (DisplayDeletionStyle)GetValue(DisplayMovedFromStyleProperty); } set { SetValue(DisplayMovedFromStyleProperty, value); } }
        #endregion

        #region DisplayMovedToStyle
        private void OnDisplayMovedToStyleChanged(DisplayInsertionStyle oldValue, DisplayInsertionStyle newValue) {
        }
        /// <summary>
        /// Takes a DisplayInsertionStyle, the type used at registration, and round-trips it through
        /// Source.DisplayMovedToStyle.
        /// </summary>
        private object OnDisplayMovedToStyleCoerceValue(DisplayInsertionStyle value) {
            return UpdateSourceProperty(() => Source.DisplayMovedToStyle = value) ? Source.DisplayMovedToStyle : value;
        }
        [Description("Specifies the style of the markup used to indicate the content moved to this position.")]
		public DisplayInsertionStyle DisplayMovedToStyle { get { return (DisplayInsertionStyle)GetValue(DisplayMovedToStyleProperty); } set { SetValue(DisplayMovedToStyleProperty, value); } }
        #endregion

        #region DisplayFormatting
        private void OnDisplayFormattingChanged(DisplayFormatting oldValue, DisplayFormatting newValue) {
        }
        /// <summary>
        /// Same pattern against Source.DisplayFormatting, the last of the sixteen options.
        /// </summary>
        private object OnDisplayFormattingCoerceValue(DisplayFormatting value) {
            return UpdateSourceProperty(() => Source.DisplayFormatting = value) ? Source.DisplayFormatting : value;
        }
        [Description("Specifies the markup used to indicate changed format options.")]
		public DisplayFormatting DisplayFormatting { get { return (DisplayFormatting)GetValue(DisplayFormattingProperty); } set { SetValue(DisplayFormattingProperty, value); } }
        #endregion

        /// <summary>
        /// Copies the effective value of each dependency property into Source, reading through the
        /// getters so coerced values are what get sent. Adding an option means adding a line here
        /// and one in UpdateOwnProperties, as well as a registration and a coerce callback.
        /// </summary>
        protected override void UpdateSourceProperties() {
            // Every assignment below runs between this BeginUpdate and the EndUpdate at the end.
            // New assignments belong inside that pair, and the pair must stay balanced.
            Source.BeginUpdate();
            Source.InsertionColor = InsertionColor;
            Source.DeletionColor = DeletionColor;
            Source.MovedFromColor = MovedFromColor;
            Source.MovedToColor = MovedToColor;
            Source.FormattingColor = FormattingColor;
            Source.InsertedCellColor = InsertedCellColor;
            Source.DeletedCellColor = DeletedCellColor;
            Source.MergedCellColor = MergedCellColor;
            Source.SplitCellColor = SplitCellColor;
            Source.DisplayForReviewMode = DisplayForReviewMode;
            Source.DisplayInsertionStyle = DisplayInsertionStyle;
            Source.DisplayDeletionStyle = DisplayDeletionStyle;
            Source.ChangedLinesMarkupPosition = ChangedLinesMarkupPosition;
            Source.DisplayMovedFromStyle = DisplayMovedFromStyle;
            Source.DisplayMovedToStyle = DisplayMovedToStyle;
            Source.DisplayFormatting = DisplayFormatting;
            Source.EndUpdate();
        }
        /// <summary>
        /// Runs in the opposite direction to UpdateSourceProperties. It reads each option from
        /// Source and stores it in the matching dependency property through the base helper
        /// SetPropertyValue, in the same order the other override writes them.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(InsertionColorProperty, Source.InsertionColor);
            SetPropertyValue(DeletionColorProperty, Source.DeletionColor);
            SetPropertyValue(MovedFromColorProperty, Source.MovedFromColor);
            SetPropertyValue(MovedToColorProperty, Source.MovedToColor);
            SetPropertyValue(FormattingColorProperty, Source.FormattingColor);
            SetPropertyValue(InsertedCellColorProperty, Source.InsertedCellColor);
            SetPropertyValue(DeletedCellColorProperty, Source.DeletedCellColor);
            SetPropertyValue(MergedCellColorProperty, Source.MergedCellColor);
            SetPropertyValue(SplitCellColorProperty, Source.SplitCellColor);
            SetPropertyValue(DisplayForReviewModeProperty, Source.DisplayForReviewMode);
            SetPropertyValue(DisplayInsertionStyleProperty, Source.DisplayInsertionStyle);
            SetPropertyValue(DisplayDeletionStyleProperty, Source.DisplayDeletionStyle);
            SetPropertyValue(ChangedLinesMarkupPositionProperty, Source.ChangedLinesMarkupPosition);
            SetPropertyValue(DisplayMovedFromStyleProperty, Source.DisplayMovedFromStyle);
            SetPropertyValue(DisplayMovedToStyleProperty, Source.DisplayMovedToStyle);
            SetPropertyValue(DisplayFormattingProperty, Source.DisplayFormatting);
        }
        /// <summary>
        /// Has the shape of an EventHandler but ignores both sender and the arguments, only
        /// forwarding to the base class's RaiseSpecialPropertyChanged.
        /// </summary>
        void onSpecialPropertyChanged(object sender, System.EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable requires this override. Clone and the other copy methods call it to get a
		/// blank instance and then copy the property values onto it, so it returns this exact type,
		/// and a derived class must override it again.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditTrackChangesOptions();
		}
	}
}
