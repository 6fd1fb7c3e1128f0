/*
 * Installs a delayed-rendering clipboard provider for a SpreadsheetControl and feeds it the window
 * messages of the control's window. On attach it hooks the HwndSource window procedure and, if no
 * provider exists, creates one bound to the window handle and sets it as the document model's
 * clipboard. On detach it unhooks, leaves copied data on the clipboard, clears the model's
 * clipboard and drops the provider.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	using System.Windows.Interop;
	using DevExpress.Mvvm.UI.Interactivity;
	using DevExpress.Office.Model;
	using DevExpress.Spreadsheet;
	using DevExpress.XtraSpreadsheet.Internal;
	using DevExpress.XtraSpreadsheet.Localization;
	using DevExpress.XtraSpreadsheet.Model;

	internal class ClipboardWithDelayedRenderingBehavior : Behavior<SpreadsheetControl> {
		private HwndSource source;
		private SpreadsheetClipboardWithDelayedRendering clipboardProvider;

		protected override void OnAttached() {
			base.OnAttached();
			this.source = PresentationSource.FromVisual(this.AssociatedObject) as HwndSource;
			// If the control is not yet hosted in a window, nothing is hooked and no provider is
			// created.
			if(this.source == null)
				return;
			this.source.AddHook(this.WndProc);
			if (clipboardProvider == null) {
				ICopiedRangeDataForClipboard copiedRangeDataForClipboard = (ICopiedRangeDataForClipboard)this.AssociatedObject.DocumentModel.GetService<ICopiedRangeDataForClipboard>();
				this.clipboardProvider = new SpreadsheetClipboardWithDelayedRendering(this.source.Handle, copiedRangeDataForClipboard);
				this.AssociatedObject.DocumentModel.Clipboard = clipboardProvider;
			}
		}

		protected override void OnDetaching() {
			this.source?.RemoveHook(this.WndProc);
			this.source = null;
			if (clipboardProvider != null) {
				// Copied data is left on the clipboard before the provider goes away.
				clipboardProvider.LeaveCopiedDataInClipboard();
				if(this.AssociatedObject != null && this.AssociatedObject.DocumentModel != null)
					this.AssociatedObject.DocumentModel.Clipboard = null;
				clipboardProvider = null;
			}
			base.OnDetaching();
		}

		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
			if(clipboardProvider != null && clipboardProvider.IsClipboardMessage(msg)) {
				clipboardProvider.HandleWndProc(msg, (SpreadsheetClipboardProviderMessage)wParam);
			}
			// The message is never marked handled, so it still reaches other hooks and default
			// processing.
			return IntPtr.Zero;
		}
	}
}
