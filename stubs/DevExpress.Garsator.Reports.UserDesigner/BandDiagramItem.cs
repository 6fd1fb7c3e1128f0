// Stand-in for the report designer's diagram item of a band (absent framework).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Reports.UserDesigner.ReportExplorer;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout;
using DevExpress.XtraReports.UI;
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
        public BandLayoutProperties LayoutProperties { get; }
        public IList<XRObjectDiagramItem> Components { get; }
        protected internal virtual bool CanDeleteBand { get { return default; } }
        protected internal virtual IEnumerable<PropertyDescriptor> InjectBandProperties(IEnumerable<PropertyDescriptor> baseProperties) { return default; }
        protected internal virtual bool CanAddItem(DiagramItem item) { return default; }
        protected virtual IEnumerable<PropertyDescriptor> GetEditableProperties() { return default; }
        protected virtual void OnAttachItem() { }
        protected virtual ObservableCollection<IReportExplorerItem> InitializeReportExplorerItems() { return default; }
        internal virtual bool CanCollapse { get { return default; } }
        protected virtual void OnComponentsCollectionChanged(NotifyCollectionChangedEventArgs e) { }
        protected virtual IList<XRControl> GetComponentCollection() { return default; }
        protected virtual void OnChildLocationChanged(object sender, ChangeEventArgs e) { }
        internal virtual bool ClipToBoundsInternal() { return default; }
        internal void UpdateReportExplorerItems(NotifyCollectionChangedEventArgs e) { }
        protected void MoveReportExplorerItem(XRObjectDiagramItem item) { }
    }
}
