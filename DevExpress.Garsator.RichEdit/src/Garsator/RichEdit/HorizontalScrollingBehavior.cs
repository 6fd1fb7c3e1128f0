/*
 * Hooks the Win32 message loop of the window hosting a RichEditControl and forwards one message id
 * to the control as a mouse-wheel event. The hook is added on attach, but only if the control
 * already has an HwndSource, and removed on detach.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Office;

namespace DevExpress.Garsator.RichEdit {
	class HorizontalScrollingBehavior : Behavior<RichEditControl> {
		HwndSource source;
		protected override void OnAttached() {
			base.OnAttached();
			this.source = PresentationSource.FromVisual(AssociatedObject) as HwndSource;
			if (this.source != null)
				this.source.AddHook(new HwndSourceHook(Filter));
		}
		protected override void OnDetaching() {
			if (this.source != null)
				this.source.RemoveHook(new HwndSourceHook(Filter));
			this.source = null;
			base.OnDetaching();
		}
		IntPtr Filter(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
			if (msg == 0x20E) { 
				int fwKeys = (int)wParam.ToInt64();
				// The delta is the high word of wParam, with its sign kept. For example, 7864320
				// (120 shifted left by 16) yields 120, and -7864320 yields -120.
				int delta = Math.Sign(fwKeys) * (Math.Abs(fwKeys) >> 16);
				if (AssociatedObject != null)
					handled = AssociatedObject.OnMouseWheelCore(new OfficeMouseEventArgs(AssociatedObject.ObtainPressedMouseButtons(), 0, 0, 0, delta, true));
			}
			// The message is never consumed through the return value; only handled reflects the
			// control's result.
			return IntPtr.Zero;
		}
	}
}
