/*
 * Behavior that tells a JoinEditorView which JoinEditorControl currently displays it: the control
 * is passed to EnsureJoinEditorUI on attach and null on detach.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class JoinEditorBehavior : Behavior<JoinEditorControl> {
        public static readonly System.Windows.DependencyProperty ViewProperty;
        static JoinEditorBehavior() {
            DependencyPropertyRegistrator<JoinEditorBehavior>.New()
                .Register(d => d.View, out ViewProperty, default(JoinEditorView));
        }

        public JoinEditorView View { get { return (JoinEditorView)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }

        /// <summary>
        /// View must be set before the behavior attaches; a null View throws here.
        /// </summary>
        protected override void OnAttached() {
            base.OnAttached();
            View.EnsureJoinEditorUI(AssociatedObject);
        }
    
        protected override void OnDetaching() {
            base.OnDetaching();
            View.EnsureJoinEditorUI(null);
        }
    }
}
