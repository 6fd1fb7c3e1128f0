/*
 * Mirrors the stencils, selected stencils and quick-shapes flag of the current DiagramControl into
 * private dependency properties through one-way bindings, and passes the three current values to a
 * callback whenever any of them changes. The owner calls OnDiagramControlChanged when its diagram
 * changes, which moves the bindings from the old diagram to the new one.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Core.Native;
using System;
using System.Windows;
using System.Windows.Data;

namespace DevExpress.Garsator.Diagram {
    internal class DiagramToolboxControlAspect : DependencyObject {
        /// <summary>
        /// Every property's change handler calls Update, so the callback always receives all three
        /// values, not just the one that changed.
        /// </summary>
        static readonly DependencyProperty SelectedStencilsProperty = DependencyProperty.Register("SelectedStencils", typeof(StencilCollection), typeof(DiagramToolboxControlAspect), new PropertyMetadata(null, (d, e) => ((DiagramToolboxControlAspect)d).Update()));
        static readonly DependencyProperty StencilsProperty = DependencyProperty.Register("Stencils", typeof(DiagramStencilCollection), typeof(DiagramToolboxControlAspect), new PropertyMetadata(null, (d, e) => ((DiagramToolboxControlAspect)d).Update()));
        static readonly DependencyProperty ShowQuickShapesProperty = DependencyProperty.Register("ShowQuickShapes", typeof(bool?), typeof(DiagramToolboxControlAspect), new PropertyMetadata(null, (d, e) => ((DiagramToolboxControlAspect)d).Update()));

        readonly Action<DiagramStencilCollection, StencilCollection, bool?> update;
        public DiagramToolboxControlAspect(Action<DiagramStencilCollection, StencilCollection, bool?> update) {
            this.update = update;
            // No binding exists yet, so this first call passes null for all three values, and the
            // callback must accept nulls.
            Update();
        }

        public void OnDiagramControlChanged(DiagramControl oldValue, DiagramControl newValue) {
            // Clearing a binding returns the property to its null default, which raises Update
            // when the old value was not null. Each of the three SetBinding calls that follow can
            // raise Update on its own, so the callback may see the new diagram's values arrive one
            // at a time, next to nulls.
            if (oldValue != null) DetachFromDiagram();
            if (newValue != null) AttachToDiagram(newValue);
        }

        void AttachToDiagram(DiagramControl diagram) {
            BindingOperations.SetBinding(this, SelectedStencilsProperty, new Binding { Path = new PropertyPath(DiagramControl.SelectedStencilsProperty), Source = diagram, Mode = BindingMode.OneWay });
            BindingOperations.SetBinding(this, StencilsProperty, new Binding { Path = new PropertyPath(DiagramControl.StencilsProperty), Source = diagram, Mode = BindingMode.OneWay });
            BindingOperations.SetBinding(this, ShowQuickShapesProperty, new Binding { Path = new PropertyPath(DiagramControl.ShowQuickShapesProperty), Source = diagram, Mode = BindingMode.OneWay });
        }

        void DetachFromDiagram() {
            BindingOperations.ClearBinding(this, SelectedStencilsProperty);
            BindingOperations.ClearBinding(this, StencilsProperty);
            BindingOperations.ClearBinding(this, ShowQuickShapesProperty);
        }

        StencilCollection SelectedStencils { get { return (StencilCollection)GetValue(SelectedStencilsProperty); } }
        DiagramStencilCollection Stencils { get { return (DiagramStencilCollection)GetValue(StencilsProperty); } }
        bool? ShowQuickShapes { get { return (bool?)GetValue(ShowQuickShapesProperty); } }
        void Update() {
            update(Stencils, SelectedStencils, ShowQuickShapes);
        }
    }
}
