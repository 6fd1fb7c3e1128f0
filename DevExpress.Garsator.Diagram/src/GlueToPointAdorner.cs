/*
 * Glue adorner with no behavior of its own; overriding the default style key lets a style keyed to
 * this type apply.
 */
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Diagram {
    public class GlueToPointAdorner : GlueToPointAdornerBase {	
        static GlueToPointAdorner() {
            DependencyPropertyRegistrator<GlueToPointAdorner>.New()
                .OverrideDefaultStyleKey();
        }
    }
}
