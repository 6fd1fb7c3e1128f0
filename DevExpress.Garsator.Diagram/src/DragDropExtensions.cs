/*
 * Converts drag-and-drop values between the diagram core's types and their WPF counterparts, in
 * both directions. Enums and data objects are cast directly, and actions go through explicit
 * switches. Core callbacks are wrapped as WPF event handlers that write their answer back into the
 * event args. Task results are converted by mapping the effects value inside the task.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.Diagram {
	static class DragDropExtensions {
		/// <summary>
		/// A plain numeric cast, so the result is correct only while both key-state enums use the
		/// same bit values.
		/// </summary>
		public static DragDropKeyState ToCoreKeyStates(this DragDropKeyStates keyStates) {
			return (DragDropKeyState)keyStates;
		}
		public static DragDropKeyStates ToPlatformKeyStates(this DragDropKeyState keyStates) {
			return (DragDropKeyStates)keyStates;
		}
		public static DragActionKind ToCoreAction(this DragAction action) {
			// Any value outside the three named actions, such as an undefined numeric one, throws
			// instead of being passed on.
			switch(action) {
				case DragAction.Cancel:
					return DragActionKind.Cancel;
				case DragAction.Continue:
					return DragActionKind.Continue;
				case DragAction.Drop:
					return DragActionKind.Drop;
				default:
					throw new InvalidOperationException();
			}
		}
		public static DragAction ToPlatformAction(this DragActionKind action) {
			switch(action) {
				case DragActionKind.Cancel:
					return DragAction.Cancel;
				case DragActionKind.Continue:
					return DragAction.Continue;
				case DragActionKind.Drop:
					return DragAction.Drop;
				default:
					throw new InvalidOperationException();
			}
		}
		public static DragDropEffectsKind ToCoreEffects(this DragDropEffects dragDropEffects) {
			return (DragDropEffectsKind)dragDropEffects;
		}
		public static DragDropEffects ToPlatformEffects(this DragDropEffectsKind dragDropEffects) {
			return (DragDropEffects)dragDropEffects;
		}
		/// <summary>
		/// These are reference casts, so they throw if the object doesn't implement the target
		/// interface.
		/// </summary>
		public static IDataObject ToPlatformDataObject(this System.Runtime.InteropServices.ComTypes.IDataObject dataObject) {
			return (IDataObject)dataObject;
		}
		public static System.Runtime.InteropServices.ComTypes.IDataObject ToCoreDataObject(this IDataObject dataObject) {
			return (System.Runtime.InteropServices.ComTypes.IDataObject)dataObject;
		}
		public static QueryContinueDragEventHandler ToPlatformEventHandler(this Func<DragDropKeyState, bool, DragActionKind> queryContinueDrag) {
			return (_, e) => {
				// The Escape state is passed alongside the converted keys, and the core's decision
				// becomes the drag action; marking the event handled stops further routing.
				e.Action = queryContinueDrag(e.KeyStates.ToCoreKeyStates(), e.EscapePressed).ToPlatformAction();
				e.Handled = true;
			};
		}
		public static void SetCursor(Cursor cursor) {
			Mouse.SetCursor(cursor);
		}
		public static GiveFeedbackEventHandler ToPlatformEventHandler(this Func<DragDropEffectsKind, Either<bool, DiagramPlatformCursor>> giveFeedback) {
			return (_, e) => {
				giveFeedback(e.Effects.ToCoreEffects())
					.Match(
						x => e.UseDefaultCursors = x,
						x => {
							// Default cursors are switched off before the custom cursor is set, so
							// WPF doesn't replace it with its own.
							e.UseDefaultCursors = false;
							SetCursor(x.ToPlatformCursor());
						}
					);
				e.Handled = true;
			};
		}
		public static Task<DragDropEffects> ToPlatformDragDropResult(this Task<DragDropEffectsKind> result) {
			// A null task stays null rather than throwing.
			if(result == null)
				return null;
			return result
				.Linq()
				.Select(x => x.ToPlatformEffects())
				.Schedule();
		}
		public static Task<DragDropEffectsKind> ToCoreDragDropResult(this Task<DragDropEffects> result) {
			if(result == null)
				return null;
			return result
				.Linq()
				.Select(x => x.ToCoreEffects())
				.Schedule();
		}
		public static DiagramHitInfo ToPlatformHitInfo(this Action<HitInfoCallbacks> hitInfo) {
			return new DiagramHitInfo(hitInfo);
		}
	}
}
