/*
 * Ties a native window to context-menu support. The constructor hooks the window's HwndSource so
 * that its messages pass through WndProc. WndProc hands them to whatever handler the
 * IPlatformNotifier side has assigned. Measuring, drawing and the background colour go to a
 * ContextMenuPainter, and keyboard and mouse queries go to KeyboardAndMouseHelper. Dispose removes
 * the hook and releases the commands provider.
 */
using System;
using System.Drawing;
using System.Windows.Interop;
using DevExpress.Dialogs.Core.Base.Structures;
using DevExpress.Dialogs.Core.ContextMenu;
using DevExpress.Dialogs.Core.Notifications;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using System.Windows.Forms.VisualStyles;
using DevExpress.Garsator.Dialogs.Native.Helpers;

namespace DevExpress.Garsator.Dialogs.Native {
	public class ContextMenuProvider : IContextMenuProvider, IPlatformNotifier, IDisposable {
		/// <summary>
		/// Not readonly because Dispose sets it to null.
		/// </summary>
		ICommandsProvider CommandsProvider;
		ICommandsProvider IContextMenuProvider.CommandsProvider { get { return CommandsProvider; } }
		readonly HwndSource Source;
		readonly IContextMenuPainter MenuPainter;

		public ContextMenuProvider(IntPtr handle, ICommandsProvider provider) {
			MenuPainter = CreateMenuPainter();
			CommandsProvider = provider;
			// A zero handle leaves Source null, so no hook is added and the Handle property
			// reports IntPtr.Zero.
			Source = Equals(handle, IntPtr.Zero) ? null : HwndSource.FromHwnd(handle);
			Source.Do(x => x.AddHook(WndProc));
		}

		IContextMenuPainter CreateMenuPainter() {
			return new ContextMenuPainter();
		}

		/// <summary>
		/// A message is marked handled only when the handler returns a value; a null result, or no
		/// handler at all, lets the window process the message normally.
		/// </summary>
		IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
			if (WndProcHandler != null) {
				var result = WndProcHandler(msg, hwnd, wParam, lParam);
				if (result != null) {
					handled = true;
					return result.Value;
				}
			}
			handled = false;
			return IntPtr.Zero;
		}
		/// <summary>
		/// The arguments come in the order message, hwnd, wParam, lParam, which differs from the
		/// hook's own order.
		/// </summary>
		Func<int, IntPtr, IntPtr, IntPtr, IntPtr?> WndProcHandler { get; set; }

		/// <summary>
		/// Owner drawing is offered only while the user has visual styles enabled.
		/// </summary>
		bool IContextMenuProvider.AllowCustomDraw { get { return VisualStyleInformation.IsEnabledByUser; } }

		KeyboardModifiers IContextMenuProvider.GetActiveKeyboardModifiers() {
			return KeyboardAndMouseHelper.GetShellKeyboardModifiers();
		}
		POINT IContextMenuProvider.GetMouseLocation() {
			return KeyboardAndMouseHelper.GetNativeMousePosition();
		}

		System.Drawing.Color IContextMenuProvider.GetBackgroundColor() {
			return MenuPainter.GetMenuBackGroundColor();
		}

		SIZE IContextMenuProvider.MeasureItem(Graphics g, MenuItemInfoBase menuItemInfo) {
			return MenuPainter.MeasureItem(g, menuItemInfo);
		}

		void IContextMenuProvider.DrawItem(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo) {
			MenuPainter.DrawItem(g, menuItemInfo, drawInfo);
		}

		/// <summary>
		/// Shows the full exception text, including the stack trace, in a message box.
		/// </summary>
		void IContextMenuProvider.ProvideError(Exception exception) {
			DXMessageBox.Show(exception.ToString());
		}

		/// <summary>
		/// Unhooking stops the window from calling into this object after disposal.
		/// </summary>
		void IDisposable.Dispose() {
			Source.Do(x => x.RemoveHook(WndProc));
			CommandsProvider = null;
		}

		IntPtr IPlatformNotifier.Handle { get { return Source.Return(x => x.Handle, () => IntPtr.Zero); } }
		Func<int, IntPtr, IntPtr, IntPtr, IntPtr?> IPlatformNotifier.WndProcHandler { get { return WndProcHandler; } set { WndProcHandler = value; } }
	}
}
