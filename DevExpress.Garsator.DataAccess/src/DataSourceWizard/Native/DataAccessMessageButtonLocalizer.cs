/*
 * Maps message box buttons to localized captions from the data access UI string table.
 */
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using System;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    class DataAccessMessageButtonLocalizer : IMessageButtonLocalizer {
        string IMessageButtonLocalizer.Localize(MessageResult button) {
            switch(button) {
                case MessageResult.OK:
                    return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.MessageBoxButtonOK);
                case MessageResult.Cancel:
                    return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.MessageBoxButtonCancel);
                default:
                    // Only OK and Cancel have captions. Any other MessageResult, such as Yes or
                    // No, throws.
                    throw new NotSupportedException();
            }
        }
    }
}
