/*
 * Hosts the function arguments dialog content and ties it to the spreadsheet's formula bar. While
 * loaded, the formula bar takes over editing from the grid's in-place editor, and its OK, Cancel,
 * Enter and Escape close the enclosing dialog. Focus moves between the formula bar and the
 * argument editors are arbitrated here. Each argument editor added to the group is wired to the
 * spreadsheet as it appears. Loaded and Unloaded pair every subscription and the Focusable toggle,
 * so the two handlers must stay symmetric.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Garsator.Docking;
using System.ComponentModel;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FunctionArgumentsControl : ReferenceEditBaseControl {
        readonly SpreadsheetFormulaBarControl formulaBar;
        readonly GarsatorCellInplaceEditor garsatorInplaceEditor;
        readonly FunctionArgumentsViewModel viewModel;
        public FunctionArgumentsControl(FunctionArgumentsViewModel viewModel)
            : base(viewModel) {
            InitializeComponent();
            // Both the formula bar and the grid's in-place editor are resolved once, from the
            // spreadsheet control passed through the base class. The casts assume the concrete
            // types named here.
            formulaBar = (SpreadsheetFormulaBarControl)((IServiceProvider)SpreadsheetControl).GetService(typeof(IFormulaBarControl));
            garsatorInplaceEditor = ((SpreadsheetControl)SpreadsheetControl).ViewControl.GetEditor();
            this.viewModel = viewModel;
        }
        /// <summary>
        /// Subscriptions are made on Loaded, not in the constructor, so that Unloaded can undo each
        /// one. The grid editor is made non-focusable so keyboard focus cannot return to the cell
        /// while the dialog is open.
        /// </summary>
        void ReferenceEditBaseControl_Loaded(object sender, RoutedEventArgs e) {
            argumentPanel.Caption = viewModel.FunctionName;
            viewModel.PropertyChanged += OnFunctionChanged;
            argumentGroup.Items.CollectionChanged += OnArgumentsCollectionChanged;
            SubscribeFormulaBarEvents();
            SetFormulaBarAsActiveEditor();
            garsatorInplaceEditor.Focusable = false;
            DataContext = viewModel;
        }
        void ReferenceEditBaseControl_Unloaded(object sender, RoutedEventArgs e) {
            viewModel.PropertyChanged -= OnFunctionChanged;
            argumentGroup.Items.CollectionChanged -= OnArgumentsCollectionChanged;
            UnSubscribeFormulaBarEvents();
            garsatorInplaceEditor.Focusable = true;
        }
        /// <summary>
        /// Editing moves to the formula bar only if it is not already editable. In that case the
        /// grid's in-place editor loses its editable state at the same moment, so the two flags
        /// change together.
        /// </summary>
        void SetFormulaBarAsActiveEditor() {
            ICellInplaceEditor formulaInplaceEditor = ((IFormulaBarControl)formulaBar).InplaceEditor;
            if(!formulaInplaceEditor.CurrentEditable) {
                formulaInplaceEditor.CurrentEditable = true;
                garsatorInplaceEditor.CurrentEditable = false;
            }
        }
        /// <summary>
        /// Only additions are handled. The new editor is looked up at the starting index of the
        /// added layout item.
        /// </summary>
        void OnArgumentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            switch(e.Action) {
                case NotifyCollectionChangedAction.Add:
                    if(e.NewItems.Count == 0)
                        return;
                    ReferenceEdit edit = argumentGroup.GetReferenceEditor(e.NewStartingIndex);
                    // The spreadsheet must be assigned first, because
                    // SetInitialSheetIndexToReferenceEdit reads it back from the edit.
                    edit.SpreadsheetControl = viewModel.SpreadsheetControl;
                    SetInitialSheetIndexToReferenceEdit(edit);
                    edit.ForceEditValueChanged();
                    SetUpReferenceEditor(edit, ReferenceEditPositionType.SelectionNum, null, false, false);
                    SubscribeReferenceEdit(edit);
                    break;
            }
        }
        /// <summary>
        /// Copies the sheet the grid edit started on, but only while the spreadsheet's in-place
        /// editor is active. Otherwise the edit's initial sheet index is left unchanged.
        /// </summary>
        void SetInitialSheetIndexToReferenceEdit(ReferenceEdit edit) {
            var editor = edit.SpreadsheetControl?.InnerControl?.InplaceEditor;
            if (editor == null || !editor.IsActive)
                return;
            edit.InitialSheetIndex = editor.InitialSheetIndex;
        }
        void OnFunctionChanged(object sender, PropertyChangedEventArgs e) {
            // The caption is rewritten only when the function name differs from the text already
            // shown.
            if(e.PropertyName == "FunctionName" && string.Compare((string)argumentPanel.Caption, viewModel.FunctionName) != 0)
                argumentPanel.Caption = viewModel.FunctionName;
        }
        void SubscribeFormulaBarEvents() {
            formulaBar.SubscribeFunctionArgumentsControlEvents(OnFormulaBarOkClick, OnFormulaBarCancelClick, OnFormulaBarEditorKeyDown);
            formulaBar.PreviewGotKeyboardFocus += OnFormulaBarPreviewGotKeyboardFocus;
            formulaBar.PreviewLostKeyboardFocus += OnFormulaBarPreviewLostKeyboardFocus;
        }
        void UnSubscribeFormulaBarEvents() {
            formulaBar.UnSubscribeFunctionArgumentsControlEvents(OnFormulaBarOkClick, OnFormulaBarCancelClick, OnFormulaBarEditorKeyDown);
            formulaBar.PreviewGotKeyboardFocus -= OnFormulaBarPreviewGotKeyboardFocus;
            formulaBar.PreviewLostKeyboardFocus -= OnFormulaBarPreviewLostKeyboardFocus;
        }
        /// <summary>
        /// When focus reaches the formula bar from an element under the mouse, every argument
        /// editor is deactivated. Any other focus move into it, such as by keyboard, is cancelled
        /// by marking the event handled.
        /// </summary>
        void OnFormulaBarPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            if (e.NewFocus.IsMouseOver)
                argumentGroup.DeactivateAllEditors();
            else
                e.Handled = true;
        }
        /// <summary>
        /// When focus leaves for a TextBox inside one of this control's ReferenceEdit editors, that
        /// editor is marked Activated.
        /// </summary>
        void OnFormulaBarPreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            var formulaBarEditor = e.NewFocus as TextBox;
            if (formulaBarEditor != null) {
                ReferenceEdit referenceEdit = formulaBarEditor.FindElementByTypeInParents<ReferenceEdit>(this);
                if (referenceEdit != null)
                    referenceEdit.Activated = true;
            }
        }
        void OnFormulaBarOkClick(object sender, RoutedEventArgs e) {
            Close(true);
        }
        void OnFormulaBarCancelClick(object sender, RoutedEventArgs e) {
            Close(false);
        }
        /// <summary>
        /// Enter confirms and Escape cancels, the same as the OK and Cancel buttons. Other keys are
        /// left alone.
        /// </summary>
        void OnFormulaBarEditorKeyDown(object sender, KeyEventArgs e) {
            if(e.Key == Key.Enter)
                Close(true);
            else if(e.Key == Key.Escape)
                Close(false);
        }
        /// <summary>
        /// Closes the hosting CustomDXDialog with the given result. If the control's direct parent
        /// is not a CustomDXDialog, nothing happens.
        /// </summary>
        void Close(bool? dialogResult) {
            CustomDXDialog parent = Parent as CustomDXDialog;
            if (parent != null) {
                parent.DialogResult = dialogResult;
                parent.Close();
            }
        }
    }
}
