/*
 * Glue adorner that adds no behavior; it only overrides the default style key so a style keyed to
 * this type applies.
 */
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Diagram {
    public class GlueToItemAdorner : GlueToPointAdornerBase {	
        static GlueToItemAdorner() {
            DependencyPropertyRegistrator<GlueToItemAdorner>.New()
                .OverrideDefaultStyleKey();
        }
    }
}
