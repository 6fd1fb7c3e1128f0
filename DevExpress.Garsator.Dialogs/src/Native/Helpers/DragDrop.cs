/*
 * Disposable subscription points for WPF drag-and-drop events and for the mouse gestures that can
 * start a drag; handlers get plain values and callbacks instead of event args.
 */
using System;
using System.Windows;

namespace DevExpress.Garsator.Dialogs.Native.Helpers {
	public interface IDragDropEventsHandler: IDisposable {
		/// <summary>
		/// The handler gets the dragged DataObject, a DragDropEffects value and a callback that
		/// takes the effect to report back.
		/// </summary>
		void SubscribeDragEnter(Action<DataObject, DragDropEffects, Action<DragDropEffects>> handler);
		void SubscribeDragOver(Action<DataObject, DragDropEffects, Action<DragDropEffects>> handler);
		void SubscribeDrop(Action<DataObject, DragDropEffects, Action<DragDropEffects>> handler);
		void SubscribeDragLeave(Action handler);
		void SubscribeGiveFeedback(Action<DragDropEffects> handler);
		/// <summary>
		/// The handler gets the current DragAction and a callback that takes the DragAction to use.
		/// </summary>
		void SubscribeQueryContinueDrag(Action<DragAction, Action<DragAction>> handler);
	}
	public interface IDragDropInitializer : IDisposable {
		void SubscribeLeftMouseDown(Action handler);
		void SubscribeMouseMove(Action handler);
		void SubscribeLeftMouseUp(Action handler);
	}
}
