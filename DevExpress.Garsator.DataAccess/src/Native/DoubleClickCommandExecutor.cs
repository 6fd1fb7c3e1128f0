/*
 * Attaches to a UI element and turns a left-button double-click into command execution. It listens
 * on the tunneling preview event, so it sees the click before child elements can handle it. When
 * Command cannot execute and FinishCommand is set, FinishCommand runs instead. Command must be set
 * before a double-click arrives, because a missing Command throws.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.DataAccess.Native {
    public class DoubleClickCommandExecutor : Behavior<UIElement> {
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty FinishCommandProperty;

        static DoubleClickCommandExecutor() {
            DependencyPropertyRegistrator<DoubleClickCommandExecutor>.New()
                .Register(d => d.Command, out CommandProperty, default(ICommand))
                .Register(d => d.FinishCommand, out FinishCommandProperty, default(ICommand));
        }

        public ICommand Command {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public ICommand FinishCommand {
            get { return (ICommand)GetValue(FinishCommandProperty); }
            set { SetValue(FinishCommandProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            // Subscribed here and removed in OnDetaching, so a detached behavior stops reacting
            // and no longer holds a handler on the element.
            AssociatedObject.PreviewMouseLeftButtonDown += OnMouseLeftButtonDown;
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.PreviewMouseLeftButtonDown -= OnMouseLeftButtonDown;
        }

        void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Only the second click of a sequence fires, so a triple click (ClickCount 3) does not
            // run the command again.
            if(e.ClickCount == 2) {
                if(Command == null)
                    throw new System.NotSupportedException();
                // When FinishCommand is absent, Command.Execute runs without a CanExecute check.
                if(FinishCommand != null && !Command.CanExecute(null)) {
                    // FinishCommand receives a fresh CancelEventArgs rather than null.
                    FinishCommand.Execute(new CancelEventArgs());
                    return;
                }
                Command.Execute(null);
            }
        }
    }
}
