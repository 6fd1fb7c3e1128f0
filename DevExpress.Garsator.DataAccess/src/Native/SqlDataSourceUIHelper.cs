/*
 * UI flows for a SqlDataSource that rebuild its result schema or reload its database schema. Each
 * first validates and opens the connection, then shows a cancellable wait form and starts an async
 * operation. While waiting, it keeps the WPF dispatcher on the calling thread running until the
 * task ends or cancellation is requested. Success is reported through the message box service and
 * failures through the exception handler. The caller must be on the UI thread with
 * Application.Current set, because the dispatcher is pumped and the task scheduler is taken from
 * the current synchronization context.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native {
    public static class SqlDataSourceUIHelper {
        public static void RebuildResultSchema(this SqlDataSource dataSource) {
            // Uses no provider or parameters, a no-op wait form and a no-op exception handler, and
            // no message box. So the confirmation callback declines and no success message
            // appears.
            dataSource.RebuildResultSchema(null, null, true, new EmptyWaitFormActivator(), new EmptyExceptionHandler(), null);
        }
        public static void RebuildResultSchema(this SqlDataSource dataSource, IConnectionProviderService connectionProvider, IParameterService parameterService, bool showSuccessMessage, IWaitFormActivator waitFormActivator, IExceptionHandler exceptionHandler, IMessageBoxService messageBoxService) {
            Guard.ArgumentNotNull(dataSource, "dataSource");
            Guard.ArgumentNotNull(waitFormActivator, "waitFormActivator");
            Guard.ArgumentNotNull(exceptionHandler, "exceptionHandler");

            // Returns without doing anything more when the connection is invalid or cannot be
            // opened.
            if (dataSource.ValidateConnection(messageBoxService, connectionProvider) == null || 
                !ConnectionHelper.OpenConnection(dataSource.Connection, exceptionHandler, waitFormActivator)) {
                return;
            }

            // Without a parameter service, null parameters are passed on.
            var parameters = parameterService?.Parameters;
            var cancellationTokenSource = new CancellationTokenSource();
            // The hook wraps the token source for the wait form provider. The loops below stop
            // once the token is cancelled.
            var cancellationTokenHook = new CancellationTokenHook(cancellationTokenSource);
            var cancellationToken = cancellationTokenSource.Token;
            // Captured here, on the calling thread, so the confirmation dialog in the callback is
            // scheduled onto that thread's context.
            var uiTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            var waitFormProvider = new WaitFormProvider(waitFormActivator, cancellationTokenHook, DataAccessLocalizer.GetString(DataAccessStringId.WaitForm_DesignQueryExecuting));

            Exception exception = null;
            try {
                waitFormProvider.ShowWaitForm();

                // The callback closes the wait form and asks on the UI scheduler whether to
                // continue. It blocks until the user answers, then shows the wait form again. The
                // message puts each query name on its own bulleted line under the prompt. Without a
                // message box service nobody can confirm, so the callback declines.
                var task = dataSource.RebuildResultSchemaAsync(
                    queries => {
                        if(messageBoxService == null)
                            return false;
                        waitFormProvider.CloseWaitForm(true);

                        // The message reads like "Prompt\r\n\t• Q1\r\n\t• Q2". Union drops
                        // duplicates, so a repeated query name is listed once.
                        var shouldContinue = Task.Factory.StartNew(
                            () => messageBoxService.ShowMessage(string.Join("\r\n\t• ", new[] { DataAccessUILocalizer.GetString(DataAccessUIStringId.SQLDataSource_RebuildResultSchemaConfirmation) }.Union(queries.Select(x => x.Name))), DataAccessUILocalizer.GetString(DataAccessUIStringId.DefaultMessageBoxHeaderSelectQueryResults), MessageButton.OKCancel) == MessageResult.OK,
                        cancellationToken, TaskCreationOptions.None, uiTaskScheduler);

                        // If cancellation is requested while the dialog is pending, this throws
                        // OperationCanceledException out of the callback.
                        shouldContinue.Wait(cancellationToken);
                        var result = shouldContinue.Result;

                        waitFormProvider.ShowWaitForm();
                        return result;
                    },
                    parameters, dataSource.Queries, cancellationToken);

                // Each empty Invoke at Background priority returns only after pending dispatcher
                // work of higher priority has run. This keeps the wait form and the UI-scheduled
                // dialog responsive.
                while(!task.IsCompleted && !cancellationToken.IsCancellationRequested) {
                    // For 64-bit build with enabled JIT optimization
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, (Action) (() => { }));
                }

                // Rethrows a faulted task as AggregateException, or throws
                // OperationCanceledException if cancellation was requested.
                task.Wait(cancellationToken);

                waitFormProvider.CloseWaitForm(true);
                // A null result leaves the result set unchanged and shows no message.
                if(task.Result == null) {
                    return;
                }

                // Tables are set before relations are applied, so the relations are applied to the
                // new tables.
                dataSource.ResultSet.SetTables(task.Result.Tables);
                dataSource.ResultSet.ApplyRelations(dataSource.Relations.Cast<IMasterDetailInfo>());

                // The success box is shown only when a message box service was given.
                messageBoxService.Do(x => x.ShowMessage(DataAccessUILocalizer.GetString(DataAccessUIStringId.SQLDesignerConfirmationMsg_SchemaUpdated), DataAccessUILocalizer.GetString(DataAccessUIStringId.SQLDesignerConfirmationHeader_SchemaUpdated), MessageButton.OK, MessageIcon.Information));

            } catch(Exception e) {
                var aggregateException = e as AggregateException;
                // An AggregateException is unwrapped so the handler receives the inner failure.
                exception = aggregateException == null ? e : ExceptionHelper.Unwrap(aggregateException);
            } finally {
                // Runs on every path, including after the earlier close.
                waitFormProvider.CloseWaitForm(true);
            }

            // Called after the finally block, so the wait form is already closed when the error is
            // handled.
            if(exception != null)
                exceptionHandler.HandleException(exception);
        }

        public static void RequestDatabaseSchema(this SqlDataSource dataSource, IConnectionProviderService connectionProvider, IWaitFormActivator waitFormActivator, IExceptionHandler exceptionHandler, IMessageBoxService messageBoxService) {
            Guard.ArgumentNotNull(dataSource, "dataSource");
            Guard.ArgumentNotNull(waitFormActivator, "waitFormActivator");
            Guard.ArgumentNotNull(exceptionHandler, "exceptionHandler");

            if (dataSource.ValidateConnection(messageBoxService, connectionProvider) == null ||
                !ConnectionHelper.OpenConnection(dataSource.Connection, exceptionHandler, waitFormActivator)) {
                return;
            }

            // Dropping the cached schema makes the load read it from the database again.
            dataSource.Connection.DropDBSchemaCache();

            var cancellationTokenSource = new CancellationTokenSource();
            var cancellationTokenHook = new CancellationTokenHook(cancellationTokenSource);
            var cancellationToken = cancellationTokenSource.Token;
            var waitFormProvider = new WaitFormProvider(waitFormActivator, cancellationTokenHook, DataAccessLocalizer.GetString(DataAccessStringId.WaitForm_DbSchemaLoading));

            try {
                waitFormProvider.ShowWaitForm();

                var task = dataSource.LoadDBSchemaAsync(cancellationToken);

                while(!task.IsCompleted && !cancellationToken.IsCancellationRequested) {
                    // For 64-bit build with enabled JIT optimization
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, (Action) (() => { }));
                }

                task.Wait(cancellationToken);

                waitFormProvider.CloseWaitForm(true);
                if(task.Status == TaskStatus.RanToCompletion) {
                    messageBoxService.ShowMessage(DataAccessUILocalizer.GetString(DataAccessUIStringId.SQLDesignerConfirmationMsg_DbSchemaLoaded), DataAccessUILocalizer.GetString(DataAccessUIStringId.SQLDesignerConfirmationHeader_DbSchemaLoaded), MessageButton.OK, MessageIcon.Information);
                }
            } catch(Exception e) {
                // Exceptions go to the handler as thrown, with no unwrapping.
                exceptionHandler.HandleException(e);
            } finally {
                waitFormProvider.CloseWaitForm(true);
            }
        }

        /// <summary>
        /// Builds a copy of the connection with the same name and StoreConnectionNameOnly setting,
        /// whose parameters have their credentials obscured.
        /// </summary>
        static SqlDataConnection PrepareObscuredConnection(SqlDataConnection connection) {
            DataConnectionParametersBase dataConnectionParameters = connection.CreateDataConnectionParameters();
            DataConnectionHelper.ObscureCredentials(dataConnectionParameters, true);
            var newConnection = new SqlDataConnection(connection.Name, dataConnectionParameters);
            newConnection.StoreConnectionNameOnly = connection.StoreConnectionNameOnly;
            return newConnection;
        }
    }
}
