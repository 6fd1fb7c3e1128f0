/*
 * Diagram item for the detail band. It registers its own default style, cannot be deleted, shows a
 * detail-band smart tag, and adds the multi-column settings to the band's editable properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.SmartTags;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Reports.UserDesigner.ReportExplorer;
using DevExpress.Diagram.Core;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class DetailBandDiagramItem : BandDiagramItem {
        /// <summary>
        /// Registers a default style key specific to this type, so a style keyed to
        /// DetailBandDiagramItem applies to it.
        /// </summary>
        static DetailBandDiagramItem() {
            DependencyPropertyRegistrator<DetailBandDiagramItem>.New()
                .OverrideDefaultStyleKey();
        }
        protected internal override bool CanDeleteBand { get { return false; } }
        protected internal override SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new DetailBandSmartTagViewModel(reportModel);
        }
        /// <summary>
        /// Extends the base descriptor sequence rather than replacing it. The five MultiColumn
        /// properties are injected one after another in the order written.
        /// </summary>
        protected internal override IEnumerable<PropertyDescriptor> InjectBandProperties(IEnumerable<PropertyDescriptor> baseProperties) {
            baseProperties = baseProperties
               .InjectProperty(this, x => x.MultiColumnMode)
               .InjectProperty(this, x => x.MultiColumnLayout)
               .InjectProperty(this, x => x.MultiColumnColumnCount)
               .InjectProperty(this, x => x.MultiColumnColumnWidth)
               .InjectProperty(this, x => x.MultiColumnColumnSpacing);
            return baseProperties;
        }
    }
}
