/*
 * Provides the controls drawn over selected diagram items. Each records, in a read-only property
 * its template can read, whether its item is the primary selection. The general adorner registers
 * an input element factory that asks the item's controller for an input element when the factory
 * is invoked. The connector adorner instead carries a shape geometry, which its owner pushes
 * through the IConnectorSelectionPartAdorner interface.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Diagram.Native;

#endregion

namespace DevExpress.Garsator.Diagram {
    /// <summary>
    /// The base does not override its default style key; only the derived classes below register
    /// their own templates.
    /// </summary>
    public class SelectionPartAdornerBase : Control, ISelectionPartAdorner {
        public static readonly DependencyProperty IsPrimarySelectionProperty;

        static readonly DependencyPropertyKey IsPrimarySelectionPropertyKey;

        static SelectionPartAdornerBase() {
            var dependencyPropertyRegistrator = Mvvm.UI.Native.DependencyPropertyRegistrator<SelectionPartAdornerBase>.New();
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.IsPrimarySelection, out IsPrimarySelectionPropertyKey, out IsPrimarySelectionProperty, false);
        }

        public SelectionPartAdornerBase(IDiagramItem item, bool isPrimarySelection) {
            IsPrimarySelection = isPrimarySelection;
        }

        public bool IsPrimarySelection {
            get { return (bool)GetValue(IsPrimarySelectionProperty); }
            private set { SetValue(IsPrimarySelectionPropertyKey, value); }
        }
    }

    public class SelectionPartAdorner : SelectionPartAdornerBase {
        static SelectionPartAdorner() {
            Mvvm.UI.Native.DependencyPropertyRegistrator<SelectionPartAdorner>.New().OverrideDefaultStyleKey();
        }

        public SelectionPartAdorner(IDiagramItem item, bool isPrimarySelection) : base(item, isPrimarySelection) {
            // The factory is a lambda, so the controller creates the input element only when the
            // factory is called. The item passes through MayBe.With before its controller is used.
            DiagramInput.SetInputElementFactory(this, () => Mvvm.Native.MayBe.With(item, x => x.Controller.CreateInputElement(ItemInputElementKind.Other)));
        }
    }
    public class ConnectorSelectionPartAdorner : SelectionPartAdornerBase, IConnectorSelectionPartAdorner {
        public static readonly DependencyProperty ShapeProperty;

        static readonly DependencyPropertyKey ShapePropertyKey;

        static ConnectorSelectionPartAdorner() {
            var dependencyPropertyRegistrator = Mvvm.UI.Native.DependencyPropertyRegistrator<ConnectorSelectionPartAdorner>.New();
            // The style key override is chained onto the same registrator that registered Shape.
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.Shape, out ShapePropertyKey, out ShapeProperty, (ShapeGeometry) null).OverrideDefaultStyleKey();
        }

        public ConnectorSelectionPartAdorner(IDiagramConnector item, bool isPrimarySelection) : base(item, isPrimarySelection) {
        }

        /// <summary>
        /// This explicit interface method is the only writer of Shape, so callers must go through
        /// IConnectorSelectionPartAdorner to update the geometry.
        /// </summary>
        void IConnectorSelectionPartAdorner.Update(ShapeGeometry shape) {
            Shape = shape;
        }

        public ShapeGeometry Shape {
            get { return (ShapeGeometry)GetValue(ShapeProperty); }
            private set { SetValue(ShapePropertyKey, value); }
        }
    }
}
