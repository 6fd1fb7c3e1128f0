// Stand-in for the control suite's message box service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    /// <summary>
    /// Declares the dialogs a message box service must show: plain, OK/Cancel, Yes/No,
    /// Yes/No/Cancel and data-validation messages.
    /// </summary>
    public interface IMessageBoxService {
        DevExpress.Portable.PortableDialogResult ShowMessage(string message, string title, DevExpress.Portable.PortableMessageBoxIcon icon);
        bool ShowOkCancelMessage(string message);
        bool ShowYesNoMessage(string message);
        DevExpress.Portable.PortableDialogResult ShowYesNoCancelMessage(string message);
        DevExpress.Portable.PortableDialogResult ShowDataValidationDialog(string message, string title, DevExpress.Spreadsheet.DataValidationErrorStyle errorStyle);
    }
}
