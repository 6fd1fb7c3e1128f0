/*
 * Copies the behavior's Content value onto the Content attached property of another object named
 * by Target. Whenever Content or Target changes, the current Content is pushed to Target. A
 * replaced target gets its Content reset to null, and detaching also resets the current target.
 */
#region using directives
using System;
using DevExpress.Mvvm.UI.Interactivity;
using System.Windows;
#endregion
namespace DevExpress.Garsator.Core.FilteringUI.Native {
    public sealed class RemoteBindingBehavior : Behavior<UIElement> {
        public static readonly DependencyProperty TargetProperty;
        public static readonly DependencyProperty ContentProperty;

        static RemoteBindingBehavior() {
            Type ownerType = typeof(RemoteBindingBehavior);
            // Content is attached, so the same property can live on the behavior and on any target
            // object.
            ContentProperty = DependencyProperty.RegisterAttached("Content", typeof(object), ownerType, 
                new PropertyMetadata(new PropertyChangedCallback(OnContentChanged)));
            // The callback passes the old target, so its copied value can be cleared.
            TargetProperty = DependencyProperty.Register( "Target", typeof(DependencyObject), ownerType,
                new PropertyMetadata(new PropertyChangedCallback((d, e) => ((RemoteBindingBehavior)d).OnTargetChanged((DependencyObject)e.OldValue))));
        }

        private static void OnContentChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            // Only a behavior forwards its value. A change landing on an ordinary target stops
            // there, but a target that is itself a RemoteBindingBehavior passes the value on to
            // its own Target.
            if(obj is RemoteBindingBehavior) ((RemoteBindingBehavior)obj).AssignContentToTarget();
        }
        public static object GetContent(DependencyObject obj) {
            return obj.GetValue(ContentProperty);
        }
        public static void SetContent(DependencyObject obj, object value) {
            obj.SetValue(ContentProperty, value);
        }
        public object Content {
            get { return GetContent(this); }
            set { SetContent(this, value); }
        }

        public DependencyObject Target {
            get { return (DependencyObject)GetValue(TargetProperty); }
            set { SetValue(TargetProperty, value); }
        }

        /// <summary>
        /// The old target is cleared before the new one is filled, so the value never stays on two
        /// targets.
        /// </summary>
        private void OnTargetChanged(DependencyObject old) {
            ClearSource(old);
            AssignContentToTarget();
        }
        private void ClearSource(DependencyObject old) {
            if(old != null) SetContent(old, null);
        }
        private void AssignContentToTarget() {
            if(Target == null) return;
            SetContent(Target, Content);
        }

        /// <summary>
        /// Only the target is reset to null. The behavior's own Content value stays as it was.
        /// </summary>
        protected override void OnDetaching() {
            base.OnDetaching();
            ClearSource(Target);
        }
    }
}
