/*
 * Hooks the window procedure of the WPF window behind a native handle and passes each message to a
 * replaceable callback, which claims the message by returning a value; Dispose removes the hook.
 */
using System;
using System.Windows.Interop;

using DevExpress.Dialogs.Core.Notifications;

namespace DevExpress.Garsator.Dialogs.Native.Helpers {
	public sealed class WPFShellNotifier : IPlatformNotifier, IDisposable {
		readonly HwndSource Source;
		public WPFShellNotifier(IntPtr handle) {
			// A zero handle leaves Source null, so no hook is added and Handle reports zero.
			Source = handle == IntPtr.Zero ? null : HwndSource.FromHwnd(handle);
			Mvvm.Native.MayBe.Do(Source, x => x.AddHook(WndProc));
		}
		IntPtr IPlatformNotifier.Handle { get { return Mvvm.Native.MayBe.Return(Source, x => x.Handle, () => IntPtr.Zero); } }
		/// <summary>
		/// Receives message, window handle, wParam and lParam in that order; a null result means
		/// the message is not handled.
		/// </summary>
		public Func<int, IntPtr, IntPtr, IntPtr, IntPtr?> WndProcHandler { get; set; }
		/// <summary>
		/// The handler is read on each message, so it can be set or replaced after construction.
		/// </summary>
		IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
			if(WndProcHandler != null) {
				var result = WndProcHandler(msg, hwnd, wParam, lParam);
				if(result != null) {
					handled = true;
					return result.Value;
				}
			}
			// Leaving handled false lets other hooks and default processing see the message.
			handled = false;
			return IntPtr.Zero;
		}
		#region IDisposable Members
		public void Dispose() {
			Mvvm.Native.MayBe.Do(Source, x => x.RemoveHook(WndProc));
		}
		#endregion
	}
}
