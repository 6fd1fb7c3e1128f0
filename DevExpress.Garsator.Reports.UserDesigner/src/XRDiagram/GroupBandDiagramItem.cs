/*
 * Diagram items for group header and group footer bands. The shared base pushes the item's Level
 * into the underlying GroupBand through a one-way-to-source binding, seeded with the band's
 * current level, so the report object follows edits made on the item. The header and footer
 * subclasses each register their own default style and supply their own smart tag view model. Each
 * also adds a Level entry to the editable properties, named after the Level property of
 * GroupHeaderBand or GroupFooterBand.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Diagram.UI;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.ReportExplorer;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout;
using DevExpress.XtraReports.UI;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class GroupBandDiagramItem : BandDiagramItem {
        protected override void InitializeCore() {
            base.InitializeCore();
            BindGroupBand();
        }
        /// <summary>
        /// Runs after base initialization and casts XRObject to GroupBand, so the item must wrap a
        /// group band or the cast throws.
        /// </summary>
        void BindGroupBand() {
            var groupBand = (GroupBand)XRObject;
            // Captured before binding so the band's original level is kept. Both the binding and
            // the assignment below write toward the band.
            var currentLevel = groupBand.Level;
            this.SetBinding(BandDiagramItem.LevelProperty, new Binding("Level") {
                Source = groupBand,
                FallbackValue = currentLevel,
                Mode = BindingMode.OneWayToSource
            });
            // Assigning the item's Level also writes the same value into the band through the
            // binding, so item and band start with the same level.
            Level = currentLevel;
        }
    }
    public class GroupFooterBandDiagramItem : GroupBandDiagramItem {
        static GroupFooterBandDiagramItem() {
            DependencyPropertyRegistrator<GroupFooterBandDiagramItem>.New()
                .OverrideDefaultStyleKey();
        }
        protected internal override SmartTags.SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new SmartTags.GroupFooterBandSmartTagViewModel(reportModel);
        }
        /// <summary>
        /// Exposes the item's Level dependency property under the name of GroupFooterBand.Level,
        /// next to the base editable properties.
        /// </summary>
        protected override IEnumerable<PropertyDescriptor> GetEditableProperties() {
            return base.GetEditableProperties()
                .InjectProperty(XRDiagramItemProperties.LevelProperty, ExpressionHelper.GetPropertyName((GroupFooterBand x) => x.Level), false);
        }
    }
    public class GroupHeaderBandDiagramItem : GroupBandDiagramItem {
        static GroupHeaderBandDiagramItem() {
            DependencyPropertyRegistrator<GroupHeaderBandDiagramItem>.New()
                .OverrideDefaultStyleKey();
        }
        protected internal override SmartTags.SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new SmartTags.GroupHeaderBandSmartTagViewModel(reportModel);
        }
        /// <summary>
        /// Same injection as the footer, but named from GroupHeaderBand.Level.
        /// </summary>
        protected override IEnumerable<PropertyDescriptor> GetEditableProperties() {
            return base.GetEditableProperties()
                .InjectProperty(XRDiagramItemProperties.LevelProperty, ExpressionHelper.GetPropertyName((GroupHeaderBand x) => x.Level), false);
        }
    }
}
