/*
 * A templated control holding one Relation dependency property that defaults to null. Its look
 * comes from a default style keyed to RelationEditor, which the static constructor sets up by
 * overriding the default style key.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.Native.Editors;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class RelationEditor : Control {
        public static readonly DependencyProperty RelationProperty;

        public Relation Relation {
            get { return (Relation)GetValue(RelationProperty); }
            set { SetValue(RelationProperty, value); }
        }
        static RelationEditor() {
            DependencyPropertyRegistrator<RelationEditor>.New()
                .Register(owner => owner.Relation, out RelationProperty, (Relation)null)
                .OverrideDefaultStyleKey();
        }
    }
}
