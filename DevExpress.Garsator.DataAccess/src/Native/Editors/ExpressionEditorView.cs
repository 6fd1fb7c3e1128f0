/*
 * Shows an expression editor as a modal dialog on behalf of a presenter and reports the outcome
 * through the view's Ok and Cancel events. The dialog service comes from the caller-supplied
 * action, so Start shows nothing until that action invokes its callback. The event fields are read
 * when the dialog finishes, so handlers should be attached before Start.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ExpressionEditorView : IExpressionEditorView, IView<IExpressionEditorPresenter> {
        readonly Action<Action<IDialogService>> doWithExpressionEditor;
        readonly IOkCancelCommandManager okCancelCommandManager;
        EventHandler cancel;
        EventHandler ok;

        public ExpressionEditorView(Action<Action<IDialogService>> doWithExpressionEditor)
            : this(doWithExpressionEditor, new OkCancelCommandManager()) {
        }

        /// <summary>
        /// Chains to the default constructor and only then sets the flag, so
        /// UseLegacyExpressionEditor stays false unless this overload is used.
        /// </summary>
        public ExpressionEditorView(Action<Action<IDialogService>> doWithExpressionEditor, bool useLegacyExpressionEditor)
            : this(doWithExpressionEditor) {
            UseLegacyExpressionEditor = useLegacyExpressionEditor;
        }

        public ExpressionEditorView(Action<Action<IDialogService>> doWithExpressionEditor, IOkCancelCommandManager okCancelCommandManager) {
            this.doWithExpressionEditor = doWithExpressionEditor;
            this.okCancelCommandManager = okCancelCommandManager;
        }

        public IExpressionEditorPresenter Presenter { get; private set; }
        public bool UseLegacyExpressionEditor { get; private set; }
        public string ExpressionString { get; set; }
        /// <summary>
        /// Consulted only in legacy mode; otherwise confirming always raises ok.
        /// </summary>
        public bool IsValidExpression { get; set; }
        public void RaiseOk() {
            ok.Do(x => x(this, EventArgs.Empty));
        }

        #region IView<IExpressionEditorPresenter>

        event EventHandler IView<IExpressionEditorPresenter>.Cancel {
            add { cancel += value; }
            remove { cancel -= value; }
        }

        event EventHandler IView<IExpressionEditorPresenter>.Ok {
            add { ok += value; }
            remove { ok -= value; }
        }

        void IView<IExpressionEditorPresenter>.BeginUpdate() {
        }

        void IView<IExpressionEditorPresenter>.EndUpdate() {
        }

        void IView<IExpressionEditorPresenter>.RegisterPresenter(IExpressionEditorPresenter presenter) {
            Presenter = presenter;
        }

        void IView<IExpressionEditorPresenter>.Start() {
            doWithExpressionEditor(dialog => {
                var commands = okCancelCommandManager.GenerateCommands(
                    e => {
                        // Legacy and invalid, for example, sets Cancel on the args instead of
                        // raising ok; legacy off raises ok whatever the validity.
                        if(IsValidExpression || !UseLegacyExpressionEditor)
                            RaiseOk();
                        else
                            e.Cancel = true;
                    }, null);
                // Compares against the OK command from the same generated list, so any other
                // returned command raises cancel.
                if(dialog.ShowDialog(commands, "Expression Editor", this) != commands.First(x => Equals(x.Id, MessageResult.OK)))
                    cancel.Do(x => x(this, EventArgs.Empty));
            });
        }

        /// <summary>
        /// Stopping and warnings have no effect in this view.
        /// </summary>
        void IView<IExpressionEditorPresenter>.Stop() {
        }

        void IView<IExpressionEditorPresenter>.Warning(string message) {
        }

        #endregion
    }
}
