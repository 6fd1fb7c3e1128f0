// Stand-in for the report designer's diagram item of a band (absent framework).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Reports.UserDesigner.SmartTags;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class BandDiagramItem : BandDiagramItemBase {
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register("Level", typeof(int), typeof(BandDiagramItem));
        public int Level {
            get { return (int)GetValue(LevelProperty); }
            set { SetValue(LevelProperty, value); }
        }
        public object MultiColumnMode { get; set; }
        public object MultiColumnLayout { get; set; }
        public int MultiColumnColumnCount { get; set; }
        public float MultiColumnColumnWidth { get; set; }
        public float MultiColumnColumnSpacing { get; set; }
        protected internal virtual bool CanDeleteBand { get { return default; } }
        protected internal virtual SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) { return default; }
        protected internal virtual IEnumerable<PropertyDescriptor> InjectBandProperties(IEnumerable<PropertyDescriptor> baseProperties) { return default; }
        protected internal virtual bool CanAddItem(DiagramItem item) { return default; }
        protected virtual void InitializeCore() { }
        protected override DiagramItemController CreateItemController() { return default; }
        protected virtual IEnumerable<PropertyDescriptor> GetEditableProperties() { return default; }
    }
}
