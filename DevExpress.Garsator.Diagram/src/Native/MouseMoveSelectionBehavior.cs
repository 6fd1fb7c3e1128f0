/*
 * Lets a ListBox drop mouse capture while the left button is held and the pointer moves. Preview
 * handlers, added when the behavior is attached and removed when it detaches, keep the pressed
 * flag in step with the button, and the move handler reads that flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
namespace DevExpress.Garsator.Diagram.Native
{
    public class MouseMoveSelectionBehavior : Behavior<ListBox>
    {
        /// <summary>
        /// True between a left-button press and its release on the list.
        /// </summary>
        bool pressed;
        public MouseMoveSelectionBehavior()
        {
            // The behavior also runs in the designer, with the same effect as at runtime.
            DevExpress.Mvvm.UI.Interactivity.Internal.InteractionHelper.SetBehaviorInDesignMode(this, DevExpress.Mvvm.UI.Interactivity.Internal.InteractionBehaviorInDesignMode.AsInRuntime);
        }
        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_PreviewMouseLeftButtonDown;
            this.AssociatedObject.PreviewMouseLeftButtonUp += AssociatedObject_PreviewMouseLeftButtonUp;
            this.AssociatedObject.PreviewMouseMove += AssociatedObject_PreviewMouseMove;
        }
        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_PreviewMouseLeftButtonDown;
            this.AssociatedObject.PreviewMouseLeftButtonUp -= AssociatedObject_PreviewMouseLeftButtonUp;
            this.AssociatedObject.PreviewMouseMove -= AssociatedObject_PreviewMouseMove;
        }
        void AssociatedObject_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (pressed)
            {
                // Once capture is released, later mouse input goes to whatever element is under
                // the pointer rather than to the list.
                this.AssociatedObject.ReleaseMouseCapture();
            }
        }
        void AssociatedObject_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            pressed = false;
        }
        void AssociatedObject_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            pressed = true;
        }
    }
}
