/*
 * Keeps a caret position and a selection range over a decorated document view model, and exposes
 * them as commands bound to keyboard gestures. Caret and selection changes go through three
 * properties whose values are adjusted against the document span before they are stored. A single
 * PropertyChanged listener keeps them consistent: a new selection end pulls the caret to it, a
 * caret that leaves both bounds clears the selection, and a caret move updates the remembered
 * column and asks the scroll model to show the caret. Two flags, restored in finally blocks, let a
 * command switch off the caret-follows-end rule or the column update for one step. Extend commands
 * reuse the plain move methods and then re-apply the bounds from a saved anchor to the new caret.
 */
using DevExpress.CodeParser;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.CodeView.ViewModel;
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Garsator.CodeView.Selection {
    /// <summary>
    /// Selection and caret layer over another document view model. SelectionStart is the anchor and
    /// SelectionEnd is the moving end, so the two are not reordered here and start may be greater
    /// than end.
    /// </summary>
    public class SelectionViewModel : DocumentViewModelDecorator, ISelectionViewModel {
        /// <summary>
        /// Property names taken from the interface by expression. They serve as keys for the key
        /// bindings below and as the names the PropertyChanged listener compares against.
        /// </summary>
        public static readonly string nameofSelectAll = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.SelectAll);
        public static readonly string nameofCopySelectedText = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.CopySelectedText);
        public static readonly string nameofResetSelection = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ResetSelection);
        public static readonly string nameofMoveCursorLeft = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorLeft);
        public static readonly string nameofMoveCursorRight = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorRight);
        public static readonly string nameofMoveCursorDown = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorDown);
        public static readonly string nameofMoveCursorUp = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorUp);
        public static readonly string nameofMoveCursorToLineStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToLineStart);
        public static readonly string nameofMoveCursorToLineEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToLineEnd);
        public static readonly string nameofMoveCursorToPrevToken = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToPrevToken);
        public static readonly string nameofMoveCursorToNextToken = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToNextToken);
        public static readonly string nameofMoveCursorToDocumentStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToDocumentStart);
        public static readonly string nameofMoveCursorToDocumentEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToDocumentEnd);
        public static readonly string nameofMoveCursorPageUp = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorPageUp);
        public static readonly string nameofMoveCursorPageDown = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorPageDown);
        public static readonly string nameofMoveCursorToPageStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToPageStart);
        public static readonly string nameofMoveCursorToPageEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.MoveCursorToPageEnd);
        public static readonly string nameofExpandSelectionLeft = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionLeft);
        public static readonly string nameofExpandSelectionRight = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionRight);
        public static readonly string nameofExpandSelectionUp = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionUp);
        public static readonly string nameofExpandSelectionDown = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionDown);
        public static readonly string nameofExpandSelectionLineStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionLineStart);
        public static readonly string nameofExpandSelectionLineEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionLineEnd);
        public static readonly string nameofExpandSelectionPrevToken = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionPrevToken);
        public static readonly string nameofExpandSelectionNextToken = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionNextToken);
        public static readonly string nameofExpandSelectionDocumentStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionDocumentStart);
        public static readonly string nameofExpandSelectionDocumentEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionDocumentEnd);
        public static readonly string nameofExpandSelectionPageUp = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionPageUp);
        public static readonly string nameofExpandSelectionPageDown = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionPageDown);
        public static readonly string nameofExpandSelectionPageStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionPageStart);
        public static readonly string nameofExpandSelectionPageEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, ICommand>(x => x.ExpandSelectionPageEnd);
        /// <summary>
        /// Names of the state properties. The listener matches SelectionStart, SelectionEnd,
        /// Selection and CursorPosition against these.
        /// </summary>
        public static readonly string nameofHasCursor = ExpressionHelper.GetPropertyName<ISelectionViewModel, bool>(x => x.HasCursor);
        public static readonly string nameofSelectionStart = ExpressionHelper.GetPropertyName<ISelectionViewModel, int>(x => x.SelectionStart);
        public static readonly string nameofSelectionEnd = ExpressionHelper.GetPropertyName<ISelectionViewModel, int>(x => x.SelectionEnd);
        public static readonly string nameofSelection = ExpressionHelper.GetPropertyName<ISelectionViewModel, Span>(x => x.Selection);
        public static readonly string nameofCursorPosition = ExpressionHelper.GetPropertyName<ISelectionViewModel, int>(x => x.CursorPosition);
        public static readonly string nameofCursorKind = ExpressionHelper.GetPropertyName<ISelectionViewModel, CursorKind>(x => x.CursorKind);
        /// <summary>
        /// Backing fields for the commands. Each one is created the first time its property getter
        /// runs and is reused after that.
        /// </summary>
        private ICommand resetSelection;
        private ICommand selectAll;
        private ICommand<int> startSelection;
        private ICommand<int> expandSelection;
        private ICommand<int> endSelection;
        private ICommand<Span> setSelection;
        private ICommand<Span> copyToClipboard;
        private ICommand<int> setCursorPosition;
        private ICommand<int> selectToken;
        private ICommand<int> selectLine;
        private ICommand copySelectedText;
        private ICommand moveCursorLeft;
        private ICommand moveCursorRight;
        private ICommand moveCursorDown;
        private ICommand moveCursorUp;
        private ICommand moveCursorToLineStart;
        private ICommand moveCursorToLineEnd;
        private ICommand expandSelectionLeft;
        private ICommand expandSelectionRight;
        private ICommand expandSelectionUp;
        private ICommand expandSelectionDown;
        private ICommand expandSelectionLineStart;
        private ICommand expandSelectionLineEnd;
        private ICommand moveCursorToNextToken;
        private ICommand moveCursorToPrevToken;
        private ICommand expandSelectionNextToken;
        private ICommand expandSelectionPrevToken;
        private ICommand moveCursorToDocumentStart;
        private ICommand moveCursorToDocumentEnd;
        private ICommand expandSelectionDocumentStart;
        private ICommand expandSelectionDocumentEnd;
        private ICommand moveCursorPageUp;
        private ICommand moveCursorPageDown;
        private ICommand moveCursorToPageStart;
        private ICommand moveCursorToPageEnd;
        private ICommand expandSelectionPageUp;
        private ICommand expandSelectionPageDown;
        private ICommand expandSelectionPageStart;
        private ICommand expandSelectionPageEnd;
        /// <summary>
        /// Set by StartSelection and cleared by EndSelection. ExpandSelection and EndSelection can
        /// run only while it is set.
        /// </summary>
        bool selecting;
        /// <summary>
        /// While true, a change to SelectionEnd or Selection moves the caret to SelectionEnd.
        /// Methods that change bounds without moving the caret clear it inside a try and restore it
        /// in finally.
        /// </summary>
        bool shouldResetCursorPosition = true;
        /// <summary>
        /// While true, each caret change stores the caret's column in lastCursorOffset. Vertical
        /// and page moves clear it so that the remembered column survives passing through short
        /// lines.
        /// </summary>
        bool shouldResetCursorOffset = true;
        /// <summary>
        /// Column of the caret within its line, measured from the line's span start. Up, down and
        /// page moves aim for this column on the target line.
        /// </summary>
        int lastCursorOffset;

        /// <summary>
        /// Looked up from the decorator chain on every access and may be null. The page commands
        /// check for null in their can-execute methods, and the caret listener checks before
        /// scrolling.
        /// </summary>
        private IScrollableViewModel ScrollModel {
            get { return Decorator.GetDecorated<IScrollableViewModel>(); }
        }
        /// <summary>
        /// Wiring order matters here. The listener has to be attached before any state changes, and
        /// HasCursor has to be true before the CursorPosition setter accepts values. The bindings
        /// are added last because they read the command properties, which creates the commands.
        /// </summary>
        public SelectionViewModel(IDocumentViewModel modelForDecorate)
            : base(modelForDecorate) {
            PropertyChanged += SelectionViewModel_PropertyChanged;
            HasCursor = true;
            SetCommandBindings();
        }
        /// <summary>
        /// Central consistency rule for the view model. Every state change arrives here, and some
        /// branches set other properties, which re-enters this handler with a different property
        /// name.
        /// </summary>
        void SelectionViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Selection is computed from the two bounds and has no storage, so its notification is
            // raised whenever either bound changes.
            if(e.PropertyName == nameofSelectionStart) {
                RaisePropertyChanged(nameofSelection);
            }
            else if(e.PropertyName == nameofSelectionEnd) {
                // The Selection notification re-enters this handler first, in the Selection
                // branch. After that the caret is moved to the new end unless a caller has cleared
                // shouldResetCursorPosition.
                RaisePropertyChanged(nameofSelection);
                if(shouldResetCursorPosition)
                    CursorPosition = SelectionEnd;
            }
            else if(e.PropertyName == nameofSelection) {
                // When Selection is set as a whole, the caret stays where it is if it already lies
                // inside the new span. Otherwise it jumps to SelectionEnd.
                if(shouldResetCursorPosition && !Selection.Contains(CursorPosition))
                    CursorPosition = SelectionEnd;
            }
            else if(e.PropertyName == nameofCursorPosition) {
                // A caret that leaves both bounds drops the selection here. Extend commands
                // avoid this by re-setting the bounds after the caret has moved.
                if(CursorPosition != SelectionStart && CursorPosition != SelectionEnd)
                    ResetSelection.TryExecute(null);
                // Column bookkeeping. For example, a caret at 57 on a line whose span starts at 50
                // records an offset of 7.
                if(shouldResetCursorOffset) {
                    lastCursorOffset = CursorPosition - Document.Lines.CurrentLine(CursorPosition).Span.Start;
                }
                // Scrolling runs after every caret change, including changes made while the bounds
                // are being re-applied, so the caret stays in view.
                if(ScrollModel != null)
                    ScrollModel.MakeVisible.TryExecute(CursorPosition);
            }
        }
        /// <summary>
        /// Registers gestures with the shared command binding provider. The plain keys move the
        /// caret; Shift switches to the matching expand command; Control moves by token, document
        /// or page instead of by character, line or screen.
        /// </summary>
        private void SetCommandBindings() {
            var bindingProvider = CommandBindingProvider;
            // Select All and Copy are also added as context-menu items with localized captions.
            bindingProvider.AddContextMenuCommand(nameofSelectAll, CodeViewLocalizer.GetString(CodeViewStringId.ContextMenu_SelectAll), SelectAll, Key.A, ModifierKeys.Control);
            bindingProvider.AddContextMenuCommand(nameofCopySelectedText, CodeViewLocalizer.GetString(CodeViewStringId.ContextMenu_Copy), CopySelectedText, Key.C, ModifierKeys.Control);
            // Copy has a second gesture, Ctrl+Insert, registered under the same name as Ctrl+C.
            bindingProvider.AddBinding(nameofCopySelectedText, CopySelectedText, Key.Insert, ModifierKeys.Control);
            // Escape clears the selection through the same command the move methods use.
            bindingProvider.AddBinding(nameofResetSelection, ResetSelection, Key.Escape);
            bindingProvider.AddBinding(nameofMoveCursorLeft, MoveCursorLeft, Key.Left);
            bindingProvider.AddBinding(nameofMoveCursorRight, MoveCursorRight, Key.Right);
            bindingProvider.AddBinding(nameofMoveCursorDown, MoveCursorDown, Key.Down);
            bindingProvider.AddBinding(nameofMoveCursorUp, MoveCursorUp, Key.Up);
            bindingProvider.AddBinding(nameofMoveCursorToLineStart, MoveCursorToLineStart, Key.Home);
            bindingProvider.AddBinding(nameofMoveCursorToLineEnd, MoveCursorToLineEnd, Key.End);
            // With Control held, Left and Right move by token. Home and End go to the document
            // bounds, and PageUp and PageDown go to the visible page bounds.
            bindingProvider.AddBinding(nameofMoveCursorToPrevToken, MoveCursorToPrevToken, Key.Left, ModifierKeys.Control);
            bindingProvider.AddBinding(nameofMoveCursorToNextToken, MoveCursorToNextToken, Key.Right, ModifierKeys.Control);
            bindingProvider.AddBinding(nameofMoveCursorToDocumentStart, MoveCursorToDocumentStart, Key.Home, ModifierKeys.Control);
            bindingProvider.AddBinding(nameofMoveCursorToDocumentEnd, MoveCursorToDocumentEnd, Key.End, ModifierKeys.Control);
            bindingProvider.AddBinding(nameofMoveCursorPageUp, MoveCursorPageUp, Key.PageUp);
            bindingProvider.AddBinding(nameofMoveCursorPageDown, MoveCursorPageDown, Key.PageDown);
            bindingProvider.AddBinding(nameofMoveCursorToPageStart, MoveCursorToPageStart, Key.PageUp, ModifierKeys.Control);
            bindingProvider.AddBinding(nameofMoveCursorToPageEnd, MoveCursorToPageEnd, Key.PageDown, ModifierKeys.Control);
            // Shift variants: each of these expand commands wraps the matching move command below.
            bindingProvider.AddBinding(nameofExpandSelectionLeft, ExpandSelectionLeft, Key.Left, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionRight, ExpandSelectionRight, Key.Right, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionUp, ExpandSelectionUp, Key.Up, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionDown, ExpandSelectionDown, Key.Down, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionLineStart, ExpandSelectionLineStart, Key.Home, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionLineEnd, ExpandSelectionLineEnd, Key.End, ModifierKeys.Shift);
            // Shift combined with Control gives the expanding form of the token, document and page
            // moves.
            bindingProvider.AddBinding(nameofExpandSelectionPrevToken, ExpandSelectionPrevToken, Key.Left, ModifierKeys.Shift | ModifierKeys.Control);
            bindingProvider.AddBinding(nameofExpandSelectionNextToken, ExpandSelectionNextToken, Key.Right, ModifierKeys.Shift | ModifierKeys.Control);
            bindingProvider.AddBinding(nameofExpandSelectionDocumentStart, ExpandSelectionDocumentStart, Key.Home, ModifierKeys.Shift | ModifierKeys.Control);
            bindingProvider.AddBinding(nameofExpandSelectionDocumentEnd, ExpandSelectionDocumentEnd, Key.End, ModifierKeys.Shift | ModifierKeys.Control);
            bindingProvider.AddBinding(nameofExpandSelectionPageUp, ExpandSelectionPageUp, Key.PageUp, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionPageDown, ExpandSelectionPageDown, Key.PageDown, ModifierKeys.Shift);
            bindingProvider.AddBinding(nameofExpandSelectionPageStart, ExpandSelectionPageStart, Key.PageUp, ModifierKeys.Shift | ModifierKeys.Control);
            bindingProvider.AddBinding(nameofExpandSelectionPageEnd, ExpandSelectionPageEnd, Key.PageDown, ModifierKeys.Shift | ModifierKeys.Control);
        }
        /// <summary>
        /// Copies an arbitrary span. CopySelectedText calls it with the current Selection.
        /// </summary>
        public ICommand<Span> CopyToClipboard {
            get { return copyToClipboard ?? (copyToClipboard = RelayCommandExt.Command<Span>(DoCopyToClipboard, CanCopyToClipboard, false)); }
        }
        void DoCopyToClipboard(Span span) {
            // The text comes from the document's line store and is placed on the WPF clipboard as
            // Unicode text.
            string text = Document.Lines.GetText(span);
            System.Windows.Clipboard.SetData(DataFormats.UnicodeText, text);
        }
        /// <summary>
        /// An empty span disables copying, so Copy is unavailable while nothing is selected.
        /// </summary>
        private bool CanCopyToClipboard(Span span) {
            return !span.IsEmpty;
        }
        /// <summary>
        /// Collapses the selection. The move methods call it through TryExecute, which does nothing
        /// when the selection is already empty.
        /// </summary>
        public ICommand ResetSelection {
            get { return resetSelection ?? (resetSelection = RelayCommandExt.Command(DoResetSelection, CanResetSelection, false)); }
        }
        /// <summary>
        /// Both bounds become 0 while caret following is off. The caret therefore keeps its
        /// position instead of jumping to 0 when SelectionEnd changes.
        /// </summary>
        void DoResetSelection(object arg) {
            try {
                shouldResetCursorPosition = false;
                SelectionStart = 0;
                SelectionEnd = 0;
            }
            finally {
                // Restored in finally, so an exception from a setter cannot leave caret following
                // switched off.
                shouldResetCursorPosition = true;
            }
        }
        /// <summary>
        /// Runs only when something is selected. This also stops the caret listener from resetting
        /// an already empty 0..0 selection again.
        /// </summary>
        bool CanResetSelection(object arg) {
            return !Selection.IsEmpty;
        }
        public ICommand SelectAll {
            get { return selectAll ?? (selectAll = RelayCommandExt.Command(DoSelectAll, CanSelectAll, false)); }
        }
        /// <summary>
        /// Selects the whole document span and then puts the caret at its end.
        /// </summary>
        void DoSelectAll(object arg) {
            // TryExecute reports whether the command ran. The caret is set only in that case.
            if(SetSelection.TryExecute(Document.Span)) {
                CursorPosition = SelectionEnd;
            }
        }
        /// <summary>
        /// Requires a document. The second check repeats the document test through SetSelection.
        /// </summary>
        bool CanSelectAll(object arg) {
            return Document != null && SetSelection.CanExecute(Document.Span);
        }
        /// <summary>
        /// Sets both bounds from a span, with the start first and then the end. Because caret
        /// following stays on, the end setter moves the caret to span.End.
        /// </summary>
        public ICommand<Span> SetSelection {
            get { return setSelection ?? (setSelection = RelayCommandExt.Command<Span>(DoSetSelection, CanSetSelection, false)); }
        }
        void DoSetSelection(Span span) {
            SelectionStart = span.Start;
            SelectionEnd = span.End;
        }
        bool CanSetSelection(Span span) {
            return Document != null;
        }
        /// <summary>
        /// Anchors a new selection at pos. The selecting flag it sets is what later allows
        /// ExpandSelection and EndSelection to run.
        /// </summary>
        public ICommand<int> StartSelection {
            get { return startSelection ?? (startSelection = RelayCommandExt.Command<int>(DoStartSelection, CanStartSelection, false)); }
        }
        void DoStartSelection(int pos) {
            // Set before the bounds change, so that ExpandSelection can run as soon as this method
            // returns.
            selecting = true;
            try {
                // The span is collapsed to pos with caret following off, and the caret is then
                // placed on pos explicitly. Because pos equals both bounds, the listener does not
                // reset the selection.
                shouldResetCursorPosition = false;
                this.Selection = Span.FromBounds(pos, pos);
            } finally { shouldResetCursorPosition = true; }
            CursorPosition = pos;
        }
        /// <summary>
        /// pos must lie inside the document span, as decided by Span.Contains.
        /// </summary>
        bool CanStartSelection(int pos) {
            return Document != null && Document.Span.Contains(pos);
        }
        public ICommand<int> ExpandSelection {
            get { return expandSelection ?? (expandSelection = RelayCommandExt.Command<int>(DoExpandSelection, CanExpandSelection, false)); }
        }
        /// <summary>
        /// Moves only the end. Caret following is on, so the caret tracks pos while the anchor
        /// stays where StartSelection put it.
        /// </summary>
        void DoExpandSelection(int pos) {
            selecting = true;
            SelectionEnd = pos;
        }
        /// <summary>
        /// False before StartSelection or after EndSelection, and false for positions outside the
        /// document.
        /// </summary>
        bool CanExpandSelection(int pos) {
            return selecting && Document != null && Document.Span.Contains(pos);
        }
        public ICommand<int> EndSelection {
            get { return endSelection ?? (endSelection = RelayCommandExt.Command<int>(DoEndSelection, CanEndSelection, false)); }
        }
        /// <summary>
        /// Clears the flag before the final move of the end, so that further ExpandSelection calls
        /// are refused until a new StartSelection.
        /// </summary>
        void DoEndSelection(int pos) {
            selecting = false;
            SelectionEnd = pos;
        }
        bool CanEndSelection(int pos) {
            return selecting && Document != null && Document.Span.Contains(pos);
        }
        public ICommand<int> SetCursorPosition {
            get { return setCursorPosition ?? (setCursorPosition = RelayCommandExt.Command<int>(DoSetCursorPosition, CanSetCursorPosition, false)); }
        }
        /// <summary>
        /// Moves the caret, then clears the selection. The listener already clears it when the
        /// caret leaves both bounds; the explicit reset also covers a caret that lands exactly on a
        /// bound.
        /// </summary>
        void DoSetCursorPosition(int pos) {
            CursorPosition = pos;
            ResetSelection.TryExecute(null);
        }
        /// <summary>
        /// Requires HasCursor; otherwise the CursorPosition setter would ignore the value anyway.
        /// </summary>
        bool CanSetCursorPosition(int pos) {
            return HasCursor && Document != null;
        }
        public ICommand<int> SelectToken {
            get { return selectToken ?? (selectToken = RelayCommandExt.Command<int>(DoSelectToken, CanSelectToken, false)); }
        }
        /// <summary>
        /// Selects the span descriptor found at pos. SetSelectionBounds leaves the caret at the
        /// descriptor's span end.
        /// </summary>
        void DoSelectToken(int pos) {
            ILineDescriptor lineDescriptor;
            ISpanDescriptor spanDescriptor;
            // Fills both the line descriptor and the span descriptor for pos. Only the span
            // descriptor is used here.
            Document.GetValidDescriptors(pos, out lineDescriptor, out spanDescriptor);
            SetSelectionBounds(spanDescriptor.Span.Start, spanDescriptor.Span.End);
        }
        bool CanSelectToken(int pos) {
            return HasCursor && Document != null && Document.Span.Contains(pos);
        }
        public ICommand<int> SelectLine {
            get { return selectLine ?? (selectLine = RelayCommandExt.Command<int>(DoSelectLine, CanSelectLine, false)); }
        }
        /// <summary>
        /// Selects the line at pos, excluding its line terminator.
        /// </summary>
        void DoSelectLine(int pos) {
            ILineDescriptor lineDescriptor;
            ISpanDescriptor spanDescriptor;
            Document.GetValidDescriptors(pos, out lineDescriptor, out spanDescriptor);
            var span = lineDescriptor.GetSpanWithoutEOL();
            // The end of the line is passed as the anchor and the start of the line as the moving
            // end. As a result SelectionEnd, and so the caret, lands at the line's start.
            SetSelectionBounds(span.End, span.Start);
        }
        bool CanSelectLine(int pos) {
            return HasCursor && Document != null && Document.Span.Contains(pos);
        }
        public ICommand CopySelectedText {
            get { return copySelectedText ?? (copySelectedText = RelayCommandExt.Command(DoCopySelectedText, CanCopySelectedText, false)); }
        }
        /// <summary>
        /// Copies the current Selection. It relies on CanCopySelectedText, since
        /// CopyToClipboard.Execute is called directly.
        /// </summary>
        void DoCopySelectedText(object arg) {
            CopyToClipboard.Execute(Selection);
        }
        bool CanCopySelectedText(object arg) {
            return CopyToClipboard.CanExecute(Selection);
        }
        public ICommand MoveCursorLeft {
            get { return moveCursorLeft ?? (moveCursorLeft = RelayCommandExt.Command(DoMoveCursorLeft, CanMoveCursorLeft, false)); }
        }
        /// <summary>
        /// Clears the selection first, then steps back one position as GetPrevPosition defines it.
        /// Expand commands re-apply the bounds afterwards.
        /// </summary>
        void DoMoveCursorLeft(object arg) {
            ResetSelection.TryExecute(null);
            CursorPosition = Document.GetPrevPosition(CursorPosition);
        }
        /// <summary>
        /// Disabled at the document start. Because of this, ExpandSelectionLeft, which uses the
        /// same check, is also disabled there.
        /// </summary>
        bool CanMoveCursorLeft(object arg) {
            return HasCursor && Document != null && CursorPosition > Document.Span.Start;
        }
        public ICommand MoveCursorRight {
            get { return moveCursorRight ?? (moveCursorRight = RelayCommandExt.Command(DoMoveCursorRight, CanMoveCursorRight, false)); }
        }
        void DoMoveCursorRight(object arg) {
            ResetSelection.TryExecute(null);
            CursorPosition = Document.GetNextPosition(CursorPosition);
        }
        /// <summary>
        /// Disabled once the caret is at Document.Span.End.
        /// </summary>
        bool CanMoveCursorRight(object arg) {
            return HasCursor && Document != null && CursorPosition < Document.Span.End;
        }
        public ICommand MoveCursorDown {
            get { return moveCursorDown ?? (moveCursorDown = RelayCommandExt.Command(DoMoveCursorDown, CanMoveCursorDown, false)); }
        }
        /// <summary>
        /// Moves to the same column on the next line, clamped to that line's end.
        /// </summary>
        void DoMoveCursorDown(object arg) {
            try {
                ResetSelection.TryExecute(null);
                // Keeps lastCursorOffset from being overwritten when the caret moves below.
                // Repeated Down presses through a short line then return to the original column.
                shouldResetCursorOffset = false;
                var position = CursorPosition;
                var lines = Document.Lines;
                ILineDescriptor ld;
                ISpanDescriptor sd;
                // Locates the caret's line. Only its index is used below.
                lines.GetValidDescriptors(position, out ld, out sd);
                // On the last line, the caret goes to the end of the line store's span instead of
                // moving down.
                if(ld.Index + 1 >= lines.Count) {
                    CursorPosition = lines.GetSpan().End;
                    return;
                }
                var nextLd = lines.GetValidDescriptor(ld.Index + 1);
                // Target column, clamped. For example, an offset of 10 and a next line that starts
                // at 200 and ends at 204 gives Min(210, 204) = 204. The offset stays 10, so the
                // next Down can return to column 10.
                CursorPosition = Math.Min(nextLd.Span.Start + lastCursorOffset, nextLd.CursorPositionInTheEnd());
            } finally {
                shouldResetCursorOffset = true;
            }
        }
        /// <summary>
        /// Allowed on the last line while the caret is before the document end. In that case the
        /// move jumps to the end.
        /// </summary>
        bool CanMoveCursorDown(object arg) {
            return HasCursor && Document != null && CursorPosition < Document.Span.End;
        }
        public ICommand MoveCursorUp {
            get { return moveCursorUp ?? (moveCursorUp = RelayCommandExt.Command(DoMoveCursorUp, CanMoveCursorUp, false)); }
        }
        /// <summary>
        /// Mirror of DoMoveCursorDown, using the previous line and the same remembered column.
        /// </summary>
        void DoMoveCursorUp(object arg) {
            try {
                ResetSelection.TryExecute(null);
                shouldResetCursorOffset = false;
                var position = CursorPosition;
                var lines = Document.Lines;
                ILineDescriptor ld;
                ISpanDescriptor sd;
                lines.GetValidDescriptors(position, out ld, out sd);
                // On the first line the caret is set to position 0, not to Document.Span.Start.
                if(ld.Index - 1 < 0) {
                    CursorPosition = 0;
                    return;
                }
                var nextLd = lines.GetValidDescriptor(ld.Index - 1);
                // Same clamp as the downward move. For example, an offset of 12 and a previous
                // line spanning 40 to 45 gives Min(52, 45) = 45.
                CursorPosition = Math.Min(nextLd.Span.Start + lastCursorOffset, nextLd.CursorPositionInTheEnd());
            } finally {
                shouldResetCursorOffset = true;
            }
        }
        bool CanMoveCursorUp(object arg) {
            return HasCursor && Document != null && CursorPosition > Document.Span.Start;
        }
        public ICommand MoveCursorToLineStart {
            get { return moveCursorToLineStart ?? (moveCursorToLineStart = RelayCommandExt.Command(DoMoveCursorToLineStart, CanMoveCursorToLineStart, false)); }
        }
        /// <summary>
        /// Moves to the start of the caret's line span and updates the remembered column, which
        /// here becomes 0.
        /// </summary>
        void DoMoveCursorToLineStart(object arg) {
            ResetSelection.TryExecute(null);
            var ld = Document.CurrentLine(CursorPosition);
            CursorPosition = ld.Span.Start;
        }
        /// <summary>
        /// Disabled when there is no current line or the caret is already at the line start.
        /// </summary>
        bool CanMoveCursorToLineStart(object arg) {
            if(!HasCursor || Document == null)
                return false;
            var ld = Document.CurrentLine(CursorPosition);
            return ld != null && CursorPosition > ld.Span.Start;
        }
        public ICommand MoveCursorToLineEnd {
            get { return moveCursorToLineEnd ?? (moveCursorToLineEnd = RelayCommandExt.Command(DoMoveCursorToLineEnd, CanMoveCursorToLineEnd, false)); }
        }
        void DoMoveCursorToLineEnd(object arg) {
            ResetSelection.TryExecute(null);
            var ld = Document.CurrentLine(CursorPosition);
            // CursorPositionInTheEnd of the line descriptor gives the target, the same limit that
            // the vertical moves clamp to.
            CursorPosition = ld.CursorPositionInTheEnd();
        }
        /// <summary>
        /// Disabled when the caret is already at or past that end position.
        /// </summary>
        bool CanMoveCursorToLineEnd(object arg) {
            if(!HasCursor || Document == null)
                return false;
            var ld = Document.CurrentLine(CursorPosition);
            return ld != null && CursorPosition < ld.CursorPositionInTheEnd();
        }
        public ICommand MoveCursorToNextToken {
            get { return moveCursorToNextToken ?? (moveCursorToNextToken = RelayCommandExt.Command(DoMoveCursorToNextToken, CanMoveCursorToNextToken, false)); }
        }
        /// <summary>
        /// Jumps to the position returned by GetNextTokenPosition. The document decides what counts
        /// as a token boundary.
        /// </summary>
        void DoMoveCursorToNextToken(object arg) {
            ResetSelection.TryExecute(null);
            CursorPosition = Document.GetNextTokenPosition(CursorPosition);
        }
        /// <summary>
        /// Uses the same document-end check as the character moves.
        /// </summary>
        bool CanMoveCursorToNextToken(object arg) {
            return HasCursor && Document != null && CursorPosition < Document.Span.End;
        }
        public ICommand MoveCursorToPrevToken {
            get { return moveCursorToPrevToken ?? (moveCursorToPrevToken = RelayCommandExt.Command(DoMoveCursorToPrevToken, CanMoveCursorToPrevToken, false)); }
        }
        /// <summary>
        /// Jumps back to the position returned by GetPrevTokenPosition after dropping the
        /// selection.
        /// </summary>
        void DoMoveCursorToPrevToken(object arg) {
            ResetSelection.TryExecute(null);
            CursorPosition = Document.GetPrevTokenPosition(CursorPosition);
        }
        bool CanMoveCursorToPrevToken(object arg) {
            return HasCursor && Document != null && CursorPosition > Document.Span.Start;
        }
        public ICommand ExpandSelectionLeft {
            get { return expandSelectionLeft ?? (expandSelectionLeft = RelayCommandExt.Command(DoExpandSelectionLeft, CanExpandSelectionLeft, false)); }
        }
        /// <summary>
        /// Shared pattern for every expand command: remember the anchor, reuse the plain move,
        /// which resets the selection, and then rebuild the bounds from the anchor to the new
        /// caret.
        /// </summary>
        void DoExpandSelectionLeft(object arg) {
            // With nothing selected, the caret becomes the anchor. Otherwise the existing anchor
            // is kept. For example, with the caret at 20 and no selection, pressing Shift+Left
            // twice gives 20..19 and then 20..18.
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            // Calls the execute body directly, bypassing CanExecute, so the surrounding command's
            // own can-execute check is the only guard.
            DoMoveCursorLeft(arg);
            // SetSelectionBounds sets the anchor without moving the caret, then the end, which
            // equals the caret, so the listener keeps the new range.
            SetSelectionBounds(start, CursorPosition);
        }
        /// <summary>
        /// An expand is possible exactly when the matching move is possible.
        /// </summary>
        bool CanExpandSelectionLeft(object arg) {
            return CanMoveCursorLeft(arg);
        }
        public ICommand ExpandSelectionRight {
            get { return expandSelectionRight ?? (expandSelectionRight = RelayCommandExt.Command(DoExpandSelectionRight, CanExpandSelectionRight, false)); }
        }
        void DoExpandSelectionRight(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorRight(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionRight(object arg) {
            return CanMoveCursorRight(arg);
        }
        public ICommand ExpandSelectionUp {
            get { return expandSelectionUp ?? (expandSelectionUp = RelayCommandExt.Command(DoExpandSelectionUp, CanExpandSelectionUp, false)); }
        }
        /// <summary>
        /// Keeps the anchor while the caret moves up one line at the remembered column.
        /// </summary>
        void DoExpandSelectionUp(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorUp(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionUp(object arg) {
            return CanMoveCursorUp(arg);
        }
        public ICommand ExpandSelectionDown {
            get { return expandSelectionDown ?? (expandSelectionDown = RelayCommandExt.Command(DoExpandSelectionDown, CanExpandSelectionDown, false)); }
        }
        /// <summary>
        /// Keeps the anchor while the caret moves down one line. On the last line this selects to
        /// the document end.
        /// </summary>
        void DoExpandSelectionDown(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorDown(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionDown(object arg) {
            return CanMoveCursorDown(arg);
        }
        public ICommand ExpandSelectionLineStart {
            get { return expandSelectionLineStart ?? (expandSelectionLineStart = RelayCommandExt.Command(DoExpandSelectionLineStart, CanExpandSelectionLineStart, false)); }
        }
        /// <summary>
        /// Selects from the anchor back to the start of the caret's line.
        /// </summary>
        void DoExpandSelectionLineStart(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToLineStart(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionLineStart(object arg) {
            return CanMoveCursorToLineStart(arg);
        }
        public ICommand ExpandSelectionLineEnd {
            get { return expandSelectionLineEnd ?? (expandSelectionLineEnd = RelayCommandExt.Command(DoExpandSelectionLineEnd, CanExpandSelectionLineEnd, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the end position of the caret's line.
        /// </summary>
        void DoExpandSelectionLineEnd(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToLineEnd(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionLineEnd(object arg) {
            return CanMoveCursorToLineEnd(arg);
        }
        public ICommand ExpandSelectionNextToken {
            get { return expandSelectionNextToken ?? (expandSelectionNextToken = RelayCommandExt.Command(DoExpandSelectionNextToken, CanExpandSelectionNextToken, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the next token position.
        /// </summary>
        void DoExpandSelectionNextToken(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToNextToken(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionNextToken(object arg) {
            return CanMoveCursorToNextToken(arg);
        }
        public ICommand ExpandSelectionPrevToken {
            get { return expandSelectionPrevToken ?? (expandSelectionPrevToken = RelayCommandExt.Command(DoExpandSelectionPrevToken, CanExpandSelectionPrevToken, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the previous token position.
        /// </summary>
        void DoExpandSelectionPrevToken(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToPrevToken(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionPrevToken(object arg) {
            return CanMoveCursorToPrevToken(arg);
        }
        public ICommand MoveCursorToDocumentStart {
            get { return moveCursorToDocumentStart ?? (moveCursorToDocumentStart = RelayCommandExt.Command(DoMoveCursorToDocumentStart, CanMoveCursorToDocumentStart, false)); }
        }
        /// <summary>
        /// The selection is dropped before the move, since the caret may land on one of its bounds.
        /// </summary>
        void DoMoveCursorToDocumentStart(object arg) {
            ResetSelection.TryExecute(null);
            CursorPosition = Document.Span.Start;
        }
        bool CanMoveCursorToDocumentStart(object arg) {
            return HasCursor && Document != null && CursorPosition > Document.Span.Start;
        }
        public ICommand MoveCursorToDocumentEnd {
            get { return moveCursorToDocumentEnd ?? (moveCursorToDocumentEnd = RelayCommandExt.Command(DoMoveCursorToDocumentEnd, CanMoveCursorToDocumentEnd, false)); }
        }
        /// <summary>
        /// Same reset as DoMoveCursorToDocumentStart.
        /// </summary>
        void DoMoveCursorToDocumentEnd(object arg) {
            ResetSelection.TryExecute(null);
            // The target here is Document.Span.End, while DoMoveCursorDown on the last line uses
            // the line store's span end instead.
            CursorPosition = Document.Span.End;
        }
        bool CanMoveCursorToDocumentEnd(object arg) {
            return HasCursor && Document != null && CursorPosition < Document.Span.End;
        }
        public ICommand ExpandSelectionDocumentStart {
            get { return expandSelectionDocumentStart ?? (expandSelectionDocumentStart = RelayCommandExt.Command(DoExpandSelectionDocumentStart, CanExpandSelectionDocumentStart, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the document start.
        /// </summary>
        void DoExpandSelectionDocumentStart(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToDocumentStart(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionDocumentStart(object arg) {
            return CanMoveCursorToDocumentStart(arg);
        }
        public ICommand ExpandSelectionDocumentEnd {
            get { return expandSelectionDocumentEnd ?? (expandSelectionDocumentEnd = RelayCommandExt.Command(DoExpandSelectionDocumentEnd, CanExpandSelectionDocumentEnd, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the document end.
        /// </summary>
        void DoExpandSelectionDocumentEnd(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToDocumentEnd(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionDocumentEnd(object arg) {
            return CanMoveCursorToDocumentEnd(arg);
        }
        public ICommand MoveCursorPageUp {
            get { return moveCursorPageUp ?? (moveCursorPageUp = RelayCommandExt.Command(DoMoveCursorPageUp, CanMoveCursorPageUp, false)); }
        }
        /// <summary>
        /// Moves up by one viewport height, keeping the remembered column, and scrolls the view by
        /// a page.
        /// </summary>
        void DoMoveCursorPageUp(object arg) {
            try {
                ResetSelection.TryExecute(null);
                shouldResetCursorOffset = false;
                var position = CursorPosition;
                var lines = Document.Lines;
                // Unlike the line moves, this looks up the line without GetValidDescriptors,
                // through CurrentLine.
                var ld = lines.CurrentLine(position);
                // Finds the line lying one page height above the current line's bottom edge. For
                // example, a bottom of 500 and VPageSize of 300 gives the line at 200.
                var currIndex = lines.GetIndexAt(ld.Bottom - ScrollModel.VPageSize);
                var newLd = lines.GetValidDescriptor(currIndex);
                // The view is scrolled before the caret moves. The caret's own MakeVisible request
                // then adjusts from the scrolled position.
                ScrollModel.PageUp.TryExecute(null);
                CursorPosition = Math.Min(newLd.Span.Start + lastCursorOffset, newLd.CursorPositionInTheEnd());
            } finally {
                shouldResetCursorOffset = true;
            }
        }
        /// <summary>
        /// Needs a scroll model, and the caret must be past the document start and not on the first
        /// line.
        /// </summary>
        bool CanMoveCursorPageUp(object arg) {
            if(HasCursor && Document != null && ScrollModel != null && CursorPosition > Document.Span.Start) {
                var ld = Document.CurrentLine(CursorPosition);
                return ld.Index > 0;
            }
            return false;
        }
        public ICommand MoveCursorPageDown {
            get { return moveCursorPageDown ?? (moveCursorPageDown = RelayCommandExt.Command(DoMoveCursorPageDown, CanMoveCursorPageDown, false)); }
        }
        /// <summary>
        /// Moves down by one viewport height from the current line's top edge, then scrolls a page
        /// down and keeps the remembered column.
        /// </summary>
        void DoMoveCursorPageDown(object arg) {
            try {
                ResetSelection.TryExecute(null);
                shouldResetCursorOffset = false;
                var position = CursorPosition;
                var lines = Document.Lines;
                var ld = lines.CurrentLine(position);
                // For example, a top of 100 and VPageSize of 300 looks up the line at 400.
                var currIndex = lines.GetIndexAt(ld.Top + ScrollModel.VPageSize);
                var newLd = lines.GetValidDescriptor(currIndex);
                ScrollModel.PageDown.TryExecute(null);
                CursorPosition = Math.Min(newLd.Span.Start + lastCursorOffset, newLd.CursorPositionInTheEnd());
            } finally {
                shouldResetCursorOffset = true;
            }
        }
        /// <summary>
        /// Needs a scroll model, and the caret must be before the document end and not on the last
        /// line.
        /// </summary>
        bool CanMoveCursorPageDown(object arg) {
            if(HasCursor && Document != null && ScrollModel != null) {
                if(CursorPosition < Document.Span.End) {
                    var ld = Document.CurrentLine(CursorPosition);
                    return ld.Index < Document.Lines.Count - 1;
                }
            }
            return false;
        }
        public ICommand MoveCursorToPageStart {
            get { return moveCursorToPageStart ?? (moveCursorToPageStart = RelayCommandExt.Command(DoMoveCursorToPageStart, CanMoveCursorToPageStart, false)); }
        }
        /// <summary>
        /// Moves the caret to the line after the one at the vertical scroll offset, keeping the
        /// remembered column.
        /// </summary>
        void DoMoveCursorToPageStart(object arg) {
            try {
                ResetSelection.TryExecute(null);
                shouldResetCursorOffset = false;
                var position = CursorPosition;
                var lines = Document.Lines;
                // Line index at the current vertical offset, ScrollModel.VerticalOffset.
                int index = Document.Lines.GetIndexAt(ScrollModel.VerticalOffset);
                // index + 1 is the target. The can-execute method below uses the same + 1 in its
                // comparison.
                var ld = lines.GetValidDescriptor(index + 1);
                CursorPosition = Math.Min(ld.Span.Start + lastCursorOffset, ld.CursorPositionInTheEnd());
            } finally {
                shouldResetCursorOffset = true;
            }
        }
        /// <summary>
        /// Enabled only when the caret's line lies below that target line, that is, when its index
        /// is greater than the index at the offset plus 1.
        /// </summary>
        bool CanMoveCursorToPageStart(object arg) {
            if(HasCursor && Document != null && ScrollModel != null && CursorPosition > Document.Span.Start) {
                var vo = Document.Lines.GetIndexAt(ScrollModel.VerticalOffset);
                var ld = Document.CurrentLine(CursorPosition);
                return ld.Index > vo + 1;
            }
            return false;
        }
        public ICommand MoveCursorToPageEnd {
            get { return moveCursorToPageEnd ?? (moveCursorToPageEnd = RelayCommandExt.Command(DoMoveCursorToPageEnd, CanMoveCursorToPageEnd, false)); }
        }
        /// <summary>
        /// Moves the caret to the line found at the bottom edge of the viewport, the offset plus
        /// the page size, keeping the remembered column.
        /// </summary>
        void DoMoveCursorToPageEnd(object arg) {
            try {
                ResetSelection.TryExecute(null);
                shouldResetCursorOffset = false;
                var position = CursorPosition;
                var lines = Document.Lines;
                int index = Document.Lines.GetIndexAt(ScrollModel.VerticalOffset + ScrollModel.VPageSize);
                var ld = lines.GetValidDescriptor(index);
                CursorPosition = Math.Min(ld.Span.Start + lastCursorOffset, ld.CursorPositionInTheEnd());
            } finally {
                shouldResetCursorOffset = true;
            }
        }
        /// <summary>
        /// Enabled when the caret is not already on the line found at the viewport bottom, whether
        /// it is above or below that line.
        /// </summary>
        bool CanMoveCursorToPageEnd(object arg) {
            if(HasCursor && Document != null && ScrollModel != null) {
                if(CursorPosition < Document.Span.End) {
                    var index = Document.Lines.GetIndexAt(ScrollModel.VerticalOffset + ScrollModel.VPageSize);
                    var ld = Document.CurrentLine(CursorPosition);
                    return ld.Index != index;
                }
            }
            return false;
        }
        public ICommand ExpandSelectionPageUp {
            get { return expandSelectionPageUp ?? (expandSelectionPageUp = RelayCommandExt.Command(DoExpandSelectionPageUp, CanExpandSelectionPageUp, false)); }
        }
        /// <summary>
        /// The anchor is captured before the page move, because DoMoveCursorPageUp resets the
        /// selection and scrolls.
        /// </summary>
        void DoExpandSelectionPageUp(object arg) {
            int start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorPageUp(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionPageUp(object arg) {
            return CanMoveCursorPageUp(arg);
        }
        public ICommand ExpandSelectionPageDown {
            get { return expandSelectionPageDown ?? (expandSelectionPageDown = RelayCommandExt.Command(DoExpandSelectionPageDown, CanExpandSelectionPageDown, false)); }
        }
        /// <summary>
        /// The same anchor capture, followed by the page-down move and re-applying the bounds.
        /// </summary>
        void DoExpandSelectionPageDown(object arg) {
            int start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorPageDown(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionPageDown(object arg) {
            return CanMoveCursorPageDown(arg);
        }
        public ICommand ExpandSelectionPageStart {
            get { return expandSelectionPageStart ?? (expandSelectionPageStart = RelayCommandExt.Command(DoExpandSelectionPageStart, CanExpandSelectionPageStart, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the first line used by MoveCursorToPageStart.
        /// </summary>
        void DoExpandSelectionPageStart(object arg) {
            int start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToPageStart(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionPageStart(object arg) {
            return CanMoveCursorToPageStart(arg);
        }
        public ICommand ExpandSelectionPageEnd {
            get { return expandSelectionPageEnd ?? (expandSelectionPageEnd = RelayCommandExt.Command(DoExpandSelectionPageEnd, CanExpandSelectionPageEnd, false)); }
        }
        /// <summary>
        /// Selects from the anchor to the line at the viewport's bottom edge.
        /// </summary>
        void DoExpandSelectionPageEnd(object arg) {
            var start = Selection.IsEmpty ? CursorPosition : SelectionStart;
            DoMoveCursorToPageEnd(arg);
            SetSelectionBounds(start, CursorPosition);
        }
        bool CanExpandSelectionPageEnd(object arg) {
            return CanMoveCursorToPageEnd(arg);
        }      
        /// <summary>
        /// Computed each time from the two stored bounds. The anchor and moving end are passed in
        /// that order to Span.FromBounds.
        /// </summary>
        public Span Selection {
            get { return Span.FromBounds(SelectionStart, SelectionEnd); }
            set {
                // An equal span is ignored, so setting the same selection again changes no bounds.
                if(Selection == value)
                    return;
                // The start is written before the end, so the caret-follow rule sees the final
                // start when the end changes.
                SelectionStart = value.Start;
                SelectionEnd = value.End;
            }
        }
        /// <summary>
        /// Anchor bound. It is ignored without a document, and otherwise adjusted against the
        /// document span before it is stored.
        /// </summary>
        public int SelectionStart {
            get { return GetProperty(() => SelectionStart); }
            set {
                if(Document == null)
                    return;
                // GetCloserPositionInSpan of the document span decides the stored value. Callers
                // may pass any int, and what is stored is what it returns.
                value = Document.Span.GetCloserPositionInSpan(value);
                SetProperty(() => SelectionStart, value);
            }
        }
        /// <summary>
        /// Moving bound. Its change notification is the one that drags the caret along.
        /// </summary>
        public int SelectionEnd {
            get { return GetProperty(() => SelectionEnd); }
            set {
                if(Document == null)
                    return;
                value = Document.Span.GetCloserPositionInSpan(value);
                SetProperty(() => SelectionEnd, value);
            }
        }
        /// <summary>
        /// Ignored while HasCursor is false or there is no document. Every caret move in this class
        /// goes through this setter and the listener.
        /// </summary>
        public int CursorPosition {
            get { return GetProperty(() => CursorPosition); }
            set {
                if(!HasCursor || Document == null)
                    return;
                value = Document.Span.GetCloserPositionInSpan(value);
                SetProperty(() => CursorPosition, value);
            }
        }
        /// <summary>
        /// Re-applies bounds without the caret jumping between the two assignments. Caret following
        /// is off only for the start, so the end assignment moves the caret to end.
        /// </summary>
        public void SetSelectionBounds(int start, int end) {
            try {
                shouldResetCursorPosition = false;
                SelectionStart = start;
            } finally {
                shouldResetCursorPosition = true;
            }
            // Outside the try, so caret following applies here. For callers in this class, end is
            // already the caret position, so the caret stays put and the selection survives.
            SelectionEnd = end; 
        }
        /// <summary>
        /// Stored flag. Nothing in this class reads it.
        /// </summary>
        public bool ShowCursor {
            get { return GetProperty(() => ShowCursor); }
            set { SetProperty(() => ShowCursor, value); }
        }
        /// <summary>
        /// Gates every caret command and the CursorPosition setter. The constructor sets it to
        /// true.
        /// </summary>
        public bool HasCursor {
            get { return GetProperty(() => HasCursor); }
            set { SetProperty(() => HasCursor, value); }
        }
        /// <summary>
        /// Stored value with change notification. This class only exposes it through its name
        /// constant.
        /// </summary>
        public CursorKind CursorKind {
            get { return GetProperty(() => CursorKind); }
            set { SetProperty(() => CursorKind, value); }
        }
    }
}
