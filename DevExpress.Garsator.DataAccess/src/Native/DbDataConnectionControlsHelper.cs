/*
 * Fills a caller-supplied list with database names for a lookup editor by plugging caller-supplied
 * pieces into DbDataConnectionControlsHelperBase. FillLookupEdit builds a short-lived helper
 * around the list, wait form activator, exception handler, message box accessor and optional error
 * text, then runs the base class's FillItemsListCore with the given item source. The protected
 * overrides below hand those pieces to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
namespace DevExpress.Garsator.DataAccess.Native {
    public class DbDataConnectionControlsHelper : DbDataConnectionControlsHelperBase {
        private readonly IExceptionHandler exceptionHandler;
        private readonly string errorMessage;
        private readonly IWaitFormActivator waitFormActivator;
        private readonly IMessageBoxAccessor messageBoxAccessor;
        private readonly IList items;
        /// <summary>
        /// The constructor is private, so instances exist only for the duration of one
        /// FillLookupEdit call.
        /// </summary>
        DbDataConnectionControlsHelper(IList items, IWaitFormActivator waitFormActivator, IExceptionHandler exceptionHandler, IMessageBoxAccessor messageBoxAccessor, string errorMessage) {
            this.items = items;
            this.exceptionHandler = exceptionHandler;
            this.errorMessage = errorMessage;
            this.messageBoxAccessor = messageBoxAccessor;
            this.waitFormActivator = waitFormActivator;
        }
        public static void FillLookupEdit(IList items, GetItemsListDelegate getItems, IWaitFormActivator waitFormActivator,
            IExceptionHandler exceptionHandler, IMessageBoxAccessor doWithMessageBoxService,
            string errorMessage = null) {
            var helper = new DbDataConnectionControlsHelper(items, waitFormActivator, exceptionHandler, doWithMessageBoxService, errorMessage);
            helper.FillItemsListCore(getItems);
        }
        protected override WaitFormProvider CreateWaitFormProvider(CancellationTokenHook hook) {
            // The wait form shows the localized connecting-to-database text and is tied to the
            // cancellation hook passed in.
            return new WaitFormProvider(waitFormActivator, hook, DataAccessLocalizer.GetString(DataAccessStringId.ConnectingToDatabase));
        }
        protected override IExceptionHandler ExceptionHandler { get { return exceptionHandler; } }
        /// <summary>
        /// This list is the target that gets filled, and it is the same list object the caller
        /// passed to FillLookupEdit.
        /// </summary>
        protected override IList Databases { get { return items; } }
        protected override void ShowError() {
            // A caller-supplied errorMessage replaces the default connecting-to-database error
            // text. The caption, OK button and error icon stay the same in both cases.
            messageBoxAccessor.DoWithService(service => service.ShowMessage(errorMessage ?? DataAccessUILocalizer.GetString(DataAccessUIStringId.ConnectingToDatabase_Error),
                DataAccessUILocalizer.GetString(DataAccessUIStringId.CommonError), MessageButton.OK, MessageIcon.Error, MessageResult.OK));
        }
    }
}
