/*
 * Shows the federated query builder dialog and reports errors through a message box. When the user
 * presses OK, the view raises its Ok event. Handlers that reject the query call ShowError while
 * that event runs, which sets a flag that cancels the close so the dialog stays open. The flag is
 * then cleared, so each OK press is judged only on its own errors. Stop and Dispose do nothing.
 */
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using System;
using System.Windows;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    class QueryBuilderView : IQueryBuilderView, IDisposable {
        /// <summary>
        /// Set by ShowError during the Ok event and read right afterwards by the OK handler to
        /// cancel closing.
        /// </summary>
        bool hasError;
        readonly IQueryBuilderDialogAccessor queryBuilderAccessor;
        readonly IMessageBoxAccessor messageBoxAccessor;
        readonly DevExpress.DataAccess.Native.DataFederation.QueryBuilder.IQueryBuilderUIViewModel model;

        EventHandler ok;
        /// <summary>
        /// The event is implemented explicitly over a private delegate, so only this view can raise
        /// it.
        /// </summary>
        event EventHandler IQueryBuilderView.Ok { add { ok += value; } remove { ok -= value; } }
        readonly IOkCancelCommandManager okCancelCommandManager = new OkCancelCommandManager();

        public QueryBuilderView(IQueryBuilderDialogAccessor queryBuilderAccessor, IMessageBoxAccessor messageBoxAccessor, DevExpress.DataAccess.Native.DataFederation.QueryBuilder.IQueryBuilderUIViewModel model) {
            this.messageBoxAccessor = messageBoxAccessor;
            this.model = model;
            this.queryBuilderAccessor = queryBuilderAccessor;
        }
        /// <summary>
        /// Does the same as the first constructor; a QueryBuilderViewModel is stored as the view
        /// model interface.
        /// </summary>
        public QueryBuilderView(IQueryBuilderDialogAccessor queryBuilderAccessor, IMessageBoxAccessor messageBoxAccessor, DevExpress.DataAccess.Native.DataFederation.QueryBuilder.QueryBuilderViewModel model) {
            this.messageBoxAccessor = messageBoxAccessor;
            this.model = model;
            this.queryBuilderAccessor = queryBuilderAccessor;
        }

        void IQueryBuilderView.ShowError(string message) {
            hasError = true;
            messageBoxAccessor.DoWithService(x => x.ShowMessage(message, DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.QueryBuilderErrorCaption), MessageButton.OK, MessageIcon.Warning));
        }
        void IQueryBuilderView.Start() {
            queryBuilderAccessor.DoWithService(dialog =>
            {
                // Calls Ok handlers only when there are any. If a handler reported an error, the
                // close is cancelled, and the flag is reset for the next press. No cancel handler
                // is given.
                var commands = okCancelCommandManager.GenerateCommands(e => {
                    ok.Do(x => x(this, EventArgs.Empty));
                    e.Cancel = hasError;
                    hasError = false;
                }, null);
                // The model is passed to the dialog as its content, together with the generated OK
                // and Cancel commands.
                dialog.ShowDialog(commands, DataAccessUILocalizer.GetString(DataAccessUIStringId.QueryBuilderDialogCaption), model);
            });
        }
        /// <summary>
        /// The view holds no running state of its own, so nothing is stopped or released.
        /// </summary>
        void IQueryBuilderView.Stop() { }
        void IDisposable.Dispose() { }
    }
}
