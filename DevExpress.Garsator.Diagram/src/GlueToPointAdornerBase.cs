/*
 * Shared base for the glue adorners. The diagram pushes a connection state through
 * IGlueToPointAdorner.Update, which stores it in a read-only State dependency property that the
 * derived adorners' templates can bind to.
 */
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Diagram {
    public abstract class GlueToPointAdornerBase : Control<GlueToPointAdornerBase>, IGlueToPointAdorner {
        public static readonly DependencyProperty StateProperty;
        private static readonly DependencyPropertyKey StatePropertyKey;
        static GlueToPointAdornerBase() {
            DependencyPropertyRegistrator<GlueToPointAdornerBase>.New()
                .RegisterReadOnly(x => x.State, out StatePropertyKey, out StateProperty, default(ConnectionElementState));
        }
        void IGlueToPointAdorner.Update(ConnectionElementState state) {
            State = state;
        }
        public ConnectionElementState State {
            get { return (ConnectionElementState)GetValue(StateProperty); }
            private set { SetValue(StatePropertyKey, value); }
        }
    }
}
