/*
 * Reports a failed connection attempt by passing the exception to a new LoaderExceptionHandler
 * that carries connection-specific error and cancel texts. The supplied callback is how that
 * handler reaches a message box service.
 */
using System;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Garsator.DataAccess.WaitForm;
namespace DevExpress.Garsator.DataAccess.Native {
    public class ConnectionExceptionHandler : IExceptionHandler {
        private readonly Action<Action<IMessageBoxService>> doWithMessageBoxService;
        public ConnectionExceptionHandler(Action<Action<IMessageBoxService>> doWithMessageBoxService) {
            this.doWithMessageBoxService = doWithMessageBoxService;
        }
        /// <summary>
        /// Calling code must not read this property through the interface, because it throws.
        /// </summary>
        bool IExceptionHandler.AnyExceptions { get { throw new NotSupportedException(); } }
        void IExceptionHandler.HandleException(Exception exception) {
            IExceptionHandler exceptionHandler = new LoaderExceptionHandler(doWithMessageBoxService) {
                ErrorsMessage = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConnectionError),
                CancelledMessage = "Connection has been aborted.",
            };
            // The inner exception is reported when present, so it is the underlying cause that
            // gets classified as cancelled, out of memory or a general error.
            exceptionHandler.HandleException(exception.InnerException ?? exception);
        }
    }
}
