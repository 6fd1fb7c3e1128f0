/*
 * Shows spreadsheet prompts with DXMessageBox and turns each WPF result into the platform-neutral
 * PortableDialogResult. It does this either by comparing against the expected button or by a
 * direct numeric cast.
 */
using DevExpress.Portable;
using DevExpress.Spreadsheet;
using System.Windows;
using DevExpress.Garsator.Core;
using WinForms = System.Windows.Forms;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class MessageBoxService : IMessageBoxService {
		#region IMessageBoxService Members
		/// <summary>
		/// The icon is cast straight to MessageBoxImage, so PortableMessageBoxIcon values must
		/// match its numeric values. The result is always OK, whatever the user does.
		/// </summary>
		public PortableDialogResult ShowMessage(string message, string title, PortableMessageBoxIcon icon) {
			DXMessageBox.Show(message, title, MessageBoxButton.OK, (MessageBoxImage)icon);
			return PortableDialogResult.OK;
		}
		public bool ShowOkCancelMessage(string message) {
			// Application.ProductName supplies the caption for the OK/Cancel, Yes/No and
			// Yes/No/Cancel prompts.
			MessageBoxResult result = DXMessageBox.Show(message, WinForms.Application.ProductName, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
			return result == MessageBoxResult.OK;
		}
		public bool ShowYesNoMessage(string message) {
			MessageBoxResult result = DXMessageBox.Show(message, WinForms.Application.ProductName, MessageBoxButton.YesNo, MessageBoxImage.Warning);
			return result == MessageBoxResult.Yes;
		}
		public PortableDialogResult ShowYesNoCancelMessage(string message) {
			MessageBoxResult dialogResult = DXMessageBox.Show(message, WinForms.Application.ProductName, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
			// A direct enum cast, so each MessageBoxResult value must map to the
			// PortableDialogResult member with the same number.
			return (PortableDialogResult)dialogResult;
		}
		public PortableDialogResult ShowDataValidationDialog(string message, string title, DataValidationErrorStyle errorStyle) {
			// With the Stop style, pressing OK becomes Retry and Cancel passes through the cast.
			// With Warning, the user is asked Yes/No/Cancel. Any other style shows an information
			// box with a single OK button.
			if(errorStyle == DataValidationErrorStyle.Stop) {
				MessageBoxResult dialogResult = DXMessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Error);
				return (dialogResult == MessageBoxResult.OK) ? PortableDialogResult.Retry : (PortableDialogResult)dialogResult;
			}
			if(errorStyle == DataValidationErrorStyle.Warning)
				return (PortableDialogResult)DXMessageBox.Show(message, title, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
			return (PortableDialogResult)DXMessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
		}
		#endregion
	}
}
