/*
 * Shows a binding indicator for one diagram item. The static constructor registers a read-only
 * State property that defaults to Hidden, and the diagram changes it only through the interface's
 * Update. Applying the template wires the indicator part so that input on it builds an element
 * that opens the binding editor for that item.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System.Windows;
using DevExpress.Mvvm.UI;
using System.Windows.Controls;

namespace DevExpress.Garsator.Diagram.Native {
    [TemplatePart(Name = PART_Indicator, Type = typeof(FrameworkElement))]
    public class BindingIndicatorAdorner : Control<BindingIndicatorAdorner>, IBindingIndicatorAdorner {
        const string PART_Indicator = "PART_Indicator";
        public static readonly DependencyProperty StateProperty;
        /// <summary>
        /// Holding this key is the only way to write State, so code outside the class can only read
        /// it.
        /// </summary>
        static readonly DependencyPropertyKey StatePropertyKey;
        static BindingIndicatorAdorner() {
            DependencyPropertyRegistrator<BindingIndicatorAdorner>.New().
                RegisterReadOnly(x => x.State, out StatePropertyKey, out StateProperty, BindingIndicatorState.Hidden);
        }

        public DiagramItem Item { get; private set; }
        public BindingIndicatorAdorner(DiagramItem item) {
            Item = item;
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // The lambda builds the input element on demand for the Item given at construction; a
            // missing or non-FrameworkElement part is passed as null.
            DiagramInput.SetInputElementFactory(GetTemplateChild(PART_Indicator) as FrameworkElement, () =>
                TemplateDiagramDesigner.CreateEditBindingInputElement(Item, DiagramDesignerUtils.ShowBindingEditorDialog));
        }
        bool IBindingIndicatorAdorner.IsMouseOver { get; set; }
        void IBindingIndicatorAdorner.Update(BindingIndicatorState state) {
            State = state;
        }
        public BindingIndicatorState State {
            get { return (BindingIndicatorState)GetValue(StateProperty); }
            private set { SetValue(StatePropertyKey, value); }
        }
    }
}
