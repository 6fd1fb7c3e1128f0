/*
 * Builds the message text for a failed data load, which the base ExceptionHandler then displays.
 * It uses three texts that fall back to localized defaults until a caller sets them.
 */
using System;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Garsator.DataAccess.WaitForm;
namespace DevExpress.Garsator.DataAccess.Native {
    public class LoaderExceptionHandler : ExceptionHandler {
        public LoaderExceptionHandler(Action<Action<IMessageBoxService>> doWithMessageBoxService)
            : base(doWithMessageBoxService) {}
        string errorsMessage;
        /// <summary>
        /// Setting null restores the localized default, since the getter substitutes it whenever
        /// the field is null.
        /// </summary>
        public string ErrorsMessage {
            get { return errorsMessage ?? DataAccessUILocalizer.GetString(DataAccessUIStringId.LoaderException_ErrorsMessage); }
            set { errorsMessage = value; }
        }
        string cancelledMessage;
        public string CancelledMessage {
            get { return cancelledMessage ?? DataAccessUILocalizer.GetString(DataAccessUIStringId.LoaderException_CancelledMessage); }
            set { cancelledMessage = value; }
        }
        string outOfMemoryMessage;
        public string OutOfMemoryMessage {
            get { return outOfMemoryMessage ?? DataAccessUILocalizer.GetString(DataAccessUIStringId.LoaderException_OutOfMemoryMessage); }
            set { outOfMemoryMessage = value; }
        }
        /// <summary>
        /// Cancellation and out-of-memory show only their own message. For example, a
        /// TaskCanceledException, being an OperationCanceledException, shows CancelledMessage.
        /// </summary>
        protected override string GetMessage(Exception exception) {
            if(exception is OperationCanceledException)
                return CancelledMessage;
            if(exception is OutOfMemoryException)
                return OutOfMemoryMessage;
            // Any other exception shows ErrorsMessage, then a blank line, then the base class's
            // text for that exception.
            return string.Format("{0}{1}{1}{2}", ErrorsMessage, Environment.NewLine, base.GetMessage(exception));
        }
    }
}
