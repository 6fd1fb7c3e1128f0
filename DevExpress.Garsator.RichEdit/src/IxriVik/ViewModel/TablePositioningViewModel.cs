/*
 * View model for a floating-table positioning dialog, backed by the controller held in its
 * parameters. Margins, offsets, anchors and alignments go to the controller as soon as they
 * change, through the POCO On...Changed callbacks. The string properties hold display text built
 * from the controller's state: an offset converted to the display unit, or a localized name for an
 * alignment or anchor. Vertical anchor and vertical alignment adjust each other so that a
 * Paragraph anchor is not left paired with an alignment other than None. ApplyChanges only
 * commits, because edits have already been pushed.
 */
using DevExpress.Office.Design.Internal;
using DevExpress.IxriVik.Forms;
using DevExpress.Utils;
using DevExpress.Garsator.RichEdit.Localization;
using DevExpress.Garsator.RichEdit.UI;
using DevExpress.IxriVik.Forms.Presenters;
using DevExpress.IxriVik.Commands;
using DevExpress.IxriVik.Commands.Internal;
using DevExpress.IxriVik.Localization;
using DevExpress.IxriVik.Model;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using DevExpress.Office;
namespace DevExpress.IxriVik.ViewModel {
    [POCOViewModel]
    public partial class TablePositioningViewModel {
        public static TablePositioningViewModel Create(TablePositioningFormControllerParameters parameters) {
            return ViewModelSource.Create(() => new TablePositioningViewModel(parameters));
        }
        protected TablePositioningViewModel(TablePositioningFormControllerParameters parameters) {
            Guard.ArgumentNotNull(parameters, "parameters");
            Parameters = parameters;
            // The converter turns the controller's offsets into numbers in DefaultUnitType for
            // display.
            UiUnitConverter = new UIUnitConverter(UnitPrecisionDictionary.DefaultPrecisions);
            // Initialize runs after Parameters is assigned, because Controller is read through
            // Parameters.
            Initialize();
        }
        public TablePositioningFormControllerParameters Parameters { get; private set; }
        /// <summary>
        /// Controller is read through Parameters on every access, with no cached copy.
        /// </summary>
        TablePositioningFormController Controller { get { return Parameters.Controller; } }
        UIUnitConverter UiUnitConverter { get; set; }
        public virtual bool MoveWithText { get; set; }
        public virtual int MarginLeft { get; set; }
        public virtual int MarginTop { get; set; }
        public virtual int MarginRight { get; set; }
        public virtual int MarginBottom { get; set; }
        public virtual int? OffsetXRelative { get; set; }
        public virtual int? OffsetYRelative { get; set; }
        public virtual Table Table { get; private set; }
        /// <summary>
        /// This is the unit the Get...Position methods convert offsets into.
        /// </summary>
        public DocumentUnit DefaultUnitType { get; set; }
        public virtual HorizontalAlignMode? HorizontalAlign { get; set; }
        public virtual VerticalAlignMode? VerticalAlign { get; set; }
        public virtual HorizontalAnchorTypes? HorizontalAnchorType { get; set; }
        public virtual VerticalAnchorTypes? VerticalAnchorType { get; set; }
        public virtual string HorizontalPosition { get; set; }
        public virtual string VerticalPosition { get; set; }
        public virtual string HorizontalAnchorTypePosition { get; set; }
        public virtual string VerticalAnchorTypePosition { get; set; }
        public virtual HorizontalAlignMode[] HorizontalAlignDataSource { get; set; }
        public virtual HorizontalAnchorTypes[] HorizontalAnchorTypesDataSource { get; set; }
        public virtual VerticalAlignMode[] VerticalAlignDataSource { get; set; }
        public virtual VerticalAnchorTypes[] VerticalAnchorTypesDataSource { get; set; }
        /// <summary>
        /// An offset wins over an alignment. For example, a non-null OffsetXRelative is shown as
        /// its converted number even if HorizontalAlign is also set. With only an alignment, its
        /// localized name is shown, and with neither the text is "0".
        /// </summary>
        string GetHorizontalPosition() {
            if (Controller.OffsetXRelative != null)
                return UiUnitConverter.ToUIUnit((int)Controller.OffsetXRelative, DefaultUnitType).ToString();
            if (Controller.HorizontalAlign != null)
                return GarsatorRichEditLocalizer.GetString(TableHorizontalRelativePositionComboBoxEdit.HorizontalAlignModeTable[(HorizontalAlignMode)Controller.HorizontalAlign]);
            return "0";
        }
        string GetVerticalPosition() {
            if (Controller.OffsetYRelative != null)
                return UiUnitConverter.ToUIUnit((int)Controller.OffsetYRelative, DefaultUnitType).ToString();
            if (Controller.VerticalAlign != null)
                return GarsatorRichEditLocalizer.GetString(TableVerticalRelativePositionComboBoxEdit.VerticalAlignModeTable[(VerticalAlignMode)Controller.VerticalAlign]);
            return "0";
        }
        /// <summary>
        /// A null anchor type is displayed as Column. This fallback affects only the text; the
        /// controller keeps its null.
        /// </summary>
        string GetHorizontalPositionType() {
            return GarsatorRichEditLocalizer.GetString(TableHorizontalPositionTypeComboBoxEdit.HorizontalAnchorTypesTable[Controller.HorizontalAnchorType ?? HorizontalAnchorTypes.Column]);
        }
        string GetVerticalPositionType() {
            // A null vertical anchor type is shown as Paragraph, for display only.
            return GarsatorRichEditLocalizer.GetString(TableVerticalPositionTypeComboBoxEdit.VerticalAnchorTypesTable[Controller.VerticalAnchorType ?? VerticalAnchorTypes.Paragraph]);
        }
        protected void OnMoveWithTextChanged() {
            // The vertical display texts are rebuilt from the controller after it has handled the
            // new setting.
            Controller.SetMoveWithText(MoveWithText);
            VerticalPosition = GetVerticalPosition();
            VerticalAnchorTypePosition = GetVerticalPositionType();
        }
        protected void OnMarginLeftChanged() {
            Controller.MarginLeft = MarginLeft;
        }
        protected void OnMarginTopChanged() {
            Controller.MarginTop = MarginTop;
        }
        protected void OnMarginRightChanged() {
            Controller.MarginRight = MarginRight;
        }
        protected void OnMarginBottomChanged() {
            Controller.MarginBottom = MarginBottom;
        }
        protected void OnOffsetXRelativeChanged() {
            Controller.OffsetXRelative = OffsetXRelative;
        }
        protected void OnOffsetYRelativeChanged() {
            Controller.OffsetYRelative = OffsetYRelative;
        }
        protected void OnVerticalAnchorTypeChanged() {
            Controller.VerticalAnchorType = VerticalAnchorType;
            // A null VerticalAlign also counts as not None here. For example, switching to
            // Paragraph while the alignment is Top resets it to None, which its own callback
            // pushes to the controller. OffsetYRelative then takes the controller's value, or the
            // form default when that is null.
            if (VerticalAnchorType == VerticalAnchorTypes.Paragraph && VerticalAlign != VerticalAlignMode.None) {
                VerticalAlign = VerticalAlignMode.None;
                OffsetYRelative = Controller.OffsetYRelative ?? TablePositioningFormDefaults.OffsetYRelative;
                VerticalPosition = GetVerticalPosition();
            }
            // Reading MoveWithText back from the controller can fire OnMoveWithTextChanged, which
            // refreshes the vertical texts again.
            MoveWithText = Controller.MoveWithText;
        }
        protected void OnVerticalAlignChanged() {
            Controller.VerticalAlign = VerticalAlign;
            // For example, choosing Center while anchored to Paragraph switches the anchor to
            // Margin. The anchor callback pushes Margin and rereads MoveWithText, and its
            // Paragraph branch does not run.
            if (VerticalAlign != VerticalAlignMode.None && VerticalAnchorType == VerticalAnchorTypes.Paragraph) {
                VerticalAnchorType = VerticalAnchorTypes.Margin;
                VerticalAnchorTypePosition = GetVerticalPositionType();
            }
        }
        protected void OnHorizontalAnchorTypeChanged() {
            Controller.HorizontalAnchorType = HorizontalAnchorType;
        }
        protected void OnHorizontalAlignChanged() {
            Controller.HorizontalAlign = HorizontalAlign;
        }
        public void ApplyChanges() {
            Controller.ApplyChanges();
        }
    }
}
