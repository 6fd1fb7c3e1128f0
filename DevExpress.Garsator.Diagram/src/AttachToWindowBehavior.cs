/*
 * Ties a DiagramControl's window attachment to this behavior's lifetime: it attaches on each
 * Loaded event and detaches and unsubscribes when the behavior is detached.
 */
using System.Windows;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Diagram.Printing;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;

namespace DevExpress.Garsator.Diagram {
    [TargetType(typeof(DiagramControl)), UniqueBehaviorType]
    public class AttachToWindowBehavior : Behavior<DiagramControl> {
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.Loaded += Diagram_Loaded;
            // A control that is already loaded will not raise Loaded again until it is reloaded,
            // so it is attached right away.
            if(AssociatedObject.IsLoaded)
                AssociatedObject.AttachToWindow();
        }
        void Diagram_Loaded(object sender, RoutedEventArgs e) {
            AssociatedObject.AttachToWindow();
        }
        protected override void OnDetaching() {
            AssociatedObject.Loaded -= Diagram_Loaded;
            AssociatedObject.DetachFromWindow();
            base.OnDetaching();
        }
    }
}
