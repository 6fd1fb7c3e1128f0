/*
 * Keeps the DiagramControl given at construction and, once its template is applied, exposes the
 * template's page background part internally.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows.Controls;
using System.Windows;
using System;

namespace DevExpress.Garsator.Diagram {
    [TemplatePart(Name = PageBackgroundName, Type = typeof(Control))]
    public class PageBackgroundControl : Control<PageBackgroundControl> {
        const string PageBackgroundName = "PART_PageBackground";
        public DiagramControl Diagram { get; private set; }
        internal Control BackgroundControl { get; private set; }
        public PageBackgroundControl(DiagramControl diagram) {
            Diagram = diagram;
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // The cast throws if the part is not a Control; if the template has no such part,
            // BackgroundControl becomes null.
            BackgroundControl = (Control)GetTemplateChild(PageBackgroundName);
        }
    }
}
