/*
 * Reads a SqlDataSource's Connection and reports problems in a message box, returning the
 * connection or null. The other overloads pass into the IMessageBoxService overload: with no box
 * at all, or with a box taken from an accessor. When a connection provider is given, it replaces
 * the data source's registered provider while Connection is read. The previous provider, if any,
 * is registered again afterwards. InvalidOperationException and ArgumentException become an error
 * message and a null result. Other exceptions propagate.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native {
    public static class SlqDataSourceConnectionValidator {
        public static SqlDataConnection ValidateConnection(this SqlDataSource dataSource, IConnectionProviderService connectionProviderService) {
            // The cast picks the IMessageBoxService overload, and passing null means no error is
            // shown.
            return ValidateConnection(dataSource, (IMessageBoxService)null, connectionProviderService);
        }

        public static SqlDataConnection ValidateConnection(this SqlDataSource dataSource, IMessageBoxAccessor messageBoxAccessor, IConnectionProviderService connectionProviderService) {
            if(messageBoxAccessor == null) {
                return ValidateConnection(dataSource, connectionProviderService);
            }
            SqlDataConnection connection = null;
            // The connection stays null if the accessor never runs the callback.
            messageBoxAccessor.DoWithService(dialog => { connection = ValidateConnection(dataSource, dialog, connectionProviderService); });
            return connection;
        }

        public static SqlDataConnection ValidateConnection(this SqlDataSource dataSource, IMessageBoxService messageBoxService, IConnectionProviderService connectionProviderService) {
            Guard.ArgumentNotNull(dataSource, "dataSource");
            IConnectionProviderService existingService = null;
            // The data source is cast to IServiceContainer so the given provider can be swapped in
            // before Connection is read.
            if (connectionProviderService != null) {
                existingService = dataSource.GetService<IConnectionProviderService>();
                ((IServiceContainer) dataSource).RemoveService(typeof (IConnectionProviderService));
                ((IServiceContainer) dataSource).AddService(typeof (IConnectionProviderService), connectionProviderService);
            }
            try {
                // This getter is what can throw, and it runs while the swapped-in provider is
                // registered.
                var connection = dataSource.Connection;
                if(connection == null)
                    messageBoxService.Do(x => OnError(x, DataAccessUILocalizer.GetString(DataAccessUIStringId.DsDesigner_CantSaveEmptyConnectionString)));

                return connection;
            } catch(InvalidOperationException e) {
                messageBoxService.Do(x => OnError(x, e.Message));
                return null;
            } catch(ArgumentException e) {
                messageBoxService.Do(x => OnError(x, e.Message));
                return null;
            } finally {
                if (existingService != null) {
                    ((IServiceContainer) dataSource).RemoveService(typeof (IConnectionProviderService));
                    ((IServiceContainer) dataSource).AddService(typeof (IConnectionProviderService), existingService);
                }
            }
        }

        /// <summary>
        /// Shows an OK-only box with an error icon and the localized alert header.
        /// </summary>
        static void OnError(IMessageBoxService messageBoxService, string message) {
            messageBoxService.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.DefaultMessageBoxHeaderAlerting), MessageButton.OK, MessageIcon.Error);
        }
    }
}
