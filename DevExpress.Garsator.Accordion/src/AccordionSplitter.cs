/*
 * A Thumb used as an accordion splitter that mirrors its state into template visual states.
 * IsDragging selects Dragging or NotDragging, and ShowBorder selects WithBorder or WithoutBorder.
 * The orientation group is always set to Horizontal. States are applied when the template is
 * applied and again whenever IsDragging or ShowBorder changes.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Garsator.Accordion;
using DevExpress.Garsator.Accordion.Utils;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Accordion {
    [TemplateVisualState(Name = "Vertical", GroupName = "OrientationStates")]
    [TemplateVisualState(Name = "Horizontal", GroupName = "OrientationStates")]
    [TemplateVisualState(Name = "Dragging", GroupName = "DraggingStates")]
    [TemplateVisualState(Name = "NotDragging", GroupName = "DraggingStates")]
    public class AccordionSplitter : Thumb {
        public static readonly DependencyProperty ShowBorderProperty;
        static AccordionSplitter() {
            DependencyPropertyRegistrator<AccordionSplitter>.New()
                .Register(x => x.ShowBorder, out ShowBorderProperty, false, d => d.OnShowBorderChanged)
                .OverrideDefaultStyleKey()
            ;
        }
        /// <summary>
        /// Every group is set here because state requests made before a template exists have no
        /// effect, so the new template starts in step with the current property values.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateDraggingStates();
            UpdateStates();
        }
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            if(e.Property == IsDraggingProperty)
                UpdateDraggingStates();
        }
        void UpdateDraggingStates() {
            // Passing false for useTransitions makes the switch immediate, with no animated
            // transition.
            VisualStateManager.GoToState(this, IsDragging ? "Dragging" : "NotDragging", false);
        }
        void OnShowBorderChanged() {
            UpdateStates();
        }
        void UpdateStates() {
            VisualStateManager.GoToState(this, "Horizontal", false);
            VisualStateManager.GoToState(this, ShowBorder ? "WithBorder" : "WithoutBorder", false);
        }
        AccordionView View { get { return AccordionView.GetCurrentView(this); } }
        public bool ShowBorder {
            get { return (bool)GetValue(ShowBorderProperty); }
            set { SetValue(ShowBorderProperty, value); }
        }
    }
}
