/*
 * Ribbon for the diagram that loads its XAML content in the constructor at run time, but in design
 * mode waits until OnApplyTemplate to call InitializeComponent.
 */
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI.ModuleInjection;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.DocumentViewer;
using DevExpress.Garsator.Ribbon;

namespace DevExpress.Garsator.Diagram {
    public partial class DiagramRibbonControl : RibbonControl {
        public DiagramRibbonControl() {
            if(!this.IsInDesignMode())
                InitializeComponent();
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            if(this.IsInDesignMode())
                InitializeComponent();
        }
    }
}
