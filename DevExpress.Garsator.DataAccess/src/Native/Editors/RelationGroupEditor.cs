/*
 * A templated control holding one RelationGroup dependency property that defaults to null. The
 * static constructor registers that property and overrides the default style key, so the control
 * is styled by a default style keyed to RelationGroupEditor.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class RelationGroupEditor : Control {
        public static readonly DependencyProperty RelationGroupProperty;

        public RelationGroup RelationGroup {
            get { return (RelationGroup)GetValue(RelationGroupProperty); }
            set { SetValue(RelationGroupProperty, value); }
        }
        static RelationGroupEditor() {
            DependencyPropertyRegistrator<RelationGroupEditor>.New()
                .Register(owner => owner.RelationGroup, out RelationGroupProperty, (RelationGroup)null)
                .OverrideDefaultStyleKey();
        }
    }
}
