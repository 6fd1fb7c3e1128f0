/*
 * Turns mouse presses on the attached element into diagram tool commands. A double click applies
 * DiagramTool directly. A left or right press followed by movement past the diagram's drag
 * threshold starts a drag with that tool. A press stores its position and button in startPosition
 * and startButton, which OnMouseMove consumes and OnMouseUp or OnMouseLeave clear. forceFocus
 * carries a double click through to the matching release, which then moves focus to the diagram's
 * layers host.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
namespace DevExpress.Garsator.Diagram {
	public class DiagramToolBehavior:Behavior<FrameworkElement> {
		public static readonly DependencyProperty DiagramProperty;
		public static readonly DependencyProperty DiagramToolProperty;
		static DiagramToolBehavior() {
			DependencyPropertyRegistrator<DiagramToolBehavior>.New().Register<DiagramControl>(x => x.Diagram, out DiagramProperty, null).Register<DiagramTool>(x => x.DiagramTool, out DiagramToolProperty, null);
		}
		public DiagramToolBehavior() {
			// Keeps the behavior active in the designer as well as at run time.
			InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWellAsNotInDesignMode);
		}
		protected override void OnAttached() {
			base.OnAttached();
			// The true argument makes these handlers run even when an inner element has already
			// marked the event handled.
			AssociatedObject.AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown), true);
			AssociatedObject.AddHandler(Mouse.MouseUpEvent, new MouseButtonEventHandler(OnMouseUp), true);
			AssociatedObject.AddHandler(Mouse.MouseMoveEvent, new MouseEventHandler(OnMouseMove), true);
			AssociatedObject.AddHandler(Mouse.MouseLeaveEvent, new MouseEventHandler(OnMouseLeave), true);
		}
		protected override void OnDetaching() {
			AssociatedObject.RemoveHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown));
			AssociatedObject.RemoveHandler(Mouse.MouseUpEvent, new MouseButtonEventHandler(OnMouseUp));
			AssociatedObject.RemoveHandler(Mouse.MouseMoveEvent, new MouseEventHandler(OnMouseMove));
			AssociatedObject.RemoveHandler(Mouse.MouseLeaveEvent, new MouseEventHandler(OnMouseLeave));
			base.OnDetaching();
		}
		void OnMouseMove(object sender, MouseEventArgs e) {
			if(startPosition.HasValue) {
				var position = e.GetPosition(AssociatedObject);
				// Diagram.Return uses a threshold of 0 when no Diagram is set. Clearing
				// startPosition first means one press starts at most one drag.
				if(MathHelper.IsDragGesture(position, startPosition.Value, Diagram.Return(x => x.MinDragDistance, () => 0.0))) {
					startPosition = null;
					if(startButton == MouseButton.Left) {
						Diagram.Do(x => x.Commands.StartDragTool.Execute(DiagramTool));
					}
				else if(startButton == MouseButton.Right) {
						Diagram.Do(x => x.Commands.StartDragToolAlternate.Execute(DiagramTool));
					}
				}
			}
		}
		void OnMouseUp(object sender, MouseButtonEventArgs e) {
			// Only the release of the button recorded by the last single press is consumed. A
			// double click keeps that recorded button, so its release reaches this branch and
			// applies the pending focus move.
			if(e.ChangedButton == startButton) {
				startPosition = null;
				e.Handled = true;
				if(forceFocus) {
					forceFocus = false;
					Diagram.Do(x => x.layersHost.Focus());
				}
			}
		}
		void OnMouseLeave(object sender, MouseEventArgs e) {
			forceFocus = false;
			startPosition = null;
		}
		void OnMouseDown(object sender, MouseButtonEventArgs e) {
			if(e.ChangedButton == MouseButton.Left || e.ChangedButton == MouseButton.Right) {
				// A press made while another gesture is still pending is ignored and left
				// unhandled.
				if(!startPosition.HasValue) {
					e.Handled = true;
					if(e.ClickCount == 2) {
						Diagram.Do(x => x.Commands.UseTool.Execute(DiagramTool));
						forceFocus = true;
					}
				else {
						startPosition = e.GetPosition(AssociatedObject);
						startButton = e.ChangedButton;
					}
				}
			}
		}
		public DiagramControl Diagram {
			get { return (DiagramControl)GetValue(DiagramProperty); }
			set { SetValue(DiagramProperty, value); }
		}
		public DiagramTool DiagramTool {
			get { return (DiagramTool)GetValue(DiagramToolProperty); }
			set { SetValue(DiagramToolProperty, value); }
		}
		Point? startPosition;
		MouseButton startButton;
		bool forceFocus;
	}
}
