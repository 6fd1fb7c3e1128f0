/*
 * Toolbox tool that creates cross-tab controls on the report diagram. Each new XRCrossTab gets a
 * generated layout before the item factory wraps it. The default size is measured once from such a
 * generated cross-tab and cached for every tool instance. The default action creates the item and
 * works out where to insert it. Then, in one item-insertion transaction, it adds four new named
 * styles (general, header area, data area and total area) under the root item, assigns them to the
 * cross-tab, and moves the item into place. The tool is reset afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.InteractiveLayout;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using static DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using TextAlignment = DevExpress.XtraPrinting.TextAlignment;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class XRCrossTabTool : XRControlTool<XRCrossTab> {
        /// <summary>
        /// Static, so the first measured size is shared by all instances of this tool.
        /// </summary>
        static Size? defaultItemSize;
        public XRCrossTabTool(XRDiagramControl diagram, Size size)
            : base(diagram, size) {
        }
        public override Size? DefaultItemSize {
            get {
                // Measured on first access only. GetDefaultItemSize returns a non-nullable Size,
                // so once set the cache is never null again.
                return defaultItemSize ?? (defaultItemSize = GetDefaultItemSize());
            }
        }
        public XRCrossTabTool(XRDiagramControl diagram, Func<XRDiagramControl, Size> getSizeFunc = null)
            : base(diagram, getSizeFunc) {
        }
        protected override DevExpress.Garsator.Diagram.DiagramItem CreateItemOverride(XRDiagramControl diagram) {
            // The layout is generated before the item factory receives the control, so the diagram
            // item wraps a cross-tab that already has its generated layout.
            var xrObject = new XRCrossTab();
            xrObject.GenerateLayout();
            return diagram.ItemFactory(xrObject);
        }
        public override void DefaultAction(IDiagramControl diagram) {
            var xrDiagram = (XRDiagramControl)diagram;
            IDiagramItem item = CreateItem(diagram, false);
            var CrossTab = item.GetXRObject<XRCrossTab>();
            // The root must be an XtraReportDiagramItem. Otherwise the as-cast yields null and
            // reading DesignerHost throws.
            IReportDesignerHost host = (diagram.RootItem() as XtraReportDiagramItem).DesignerHost;
            // Insertion targets are computed as for pasting the single new item, then passed
            // through BeforeAddItems before anything is added.
            IEnumerable<MovingItemCore> items = diagram.GetInsertTargetForCopyPaste(item.Yield());
            AddingItemInfo[] addingItems = diagram.BeforeAddItems(items.ToAddingItems(), true);
            // Style creation and the move share one transaction in the ItemInsertion context.
            // Afterwards the selection is restored to the new item.
            diagram.Execute(transaction => {
                // Each style is added to the diagram under the root item as soon as it is built,
                // before the cross-tab is moved.
                this.CreateStyles(CrossTab, host, style => {
                    transaction.AddItem(xrDiagram.ItemFactory(style), xrDiagram.RootItem);
                });
                try {
                    MoveHelper.DoMoveItems(diagram, transaction, addingItems.Move(), false, null, null, false);
                }
                finally {
                    // The finally block clears the item's logical parent whether or not the move
                    // succeeds.
                    item.SetLogicalParent(null);
                }
            }, TransactionContext.ItemInsertion, null, true, RestoreSelectionInfo.RestoreSpecificItems(item.YieldToArray()));
            // Resets the root item's tool once the insertion transaction has run.
            xrDiagram.RootItem.ResetTool();
        }
        /// <summary>
        /// Builds four styles in a fixed order, hands each to addStyle, then assigns it to the
        /// cross-tab. General: white background, black text, a 160-gray border on all four sides,
        /// the default report font and default text paddings, with no alignment. Header area: only
        /// a 240-gray background and middle-left alignment. Data and total areas: only middle-right
        /// alignment.
        /// </summary>
        private void CreateStyles(XRCrossTab crossTab, IReportDesignerHost host, Action<XRControlStyle> addStyle) {
            IReportDesignerHost designerHost = host;
            Color? white = System.Drawing.Color.White;
            Color? backColor = white;
            Color? black = System.Drawing.Color.Black;
            Color? foreColor = black;
            Color? fromArgb = System.Drawing.Color.FromArgb(160, 160, 160);
            Color? borderColor = fromArgb;
            BorderSide? allBorders = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom;
            BorderSide? borders = allBorders;
            Font defaultFont = DefaultReportHelper.DefaultFont;
            // An empty nullable, so the general style leaves text alignment unset and the area
            // styles set it.
            TextAlignment? alignment1 = new TextAlignment?();
            PaddingInfo? padding1 = DefaultPaddings.Text;
            XRControlStyle styleInstance1 = CreateStyle(designerHost, backColor, foreColor, borderColor, borders, defaultFont, alignment1, padding1);
            addStyle(styleInstance1);
            crossTab.CrossTabStyles.GeneralStyle = styleInstance1;

            IReportDesignerHost reportDesignerHost1 = host;
            Color? backColor1 = System.Drawing.Color.FromArgb(240, 240, 240);
            TextAlignment? alignment = TextAlignment.MiddleLeft;
            TextAlignment? alignment2 = alignment;
            Color? foreColor1 = new Color?();
            Color? borderColor1 = new Color?();
            BorderSide? borders1 = new BorderSide?();
            PaddingInfo? padding2 = new PaddingInfo?();
            XRControlStyle styleInstance2 = CreateStyle(reportDesignerHost1, backColor1, foreColor1, borderColor1, borders1, null, alignment2, padding2);
            addStyle(styleInstance2);
            crossTab.CrossTabStyles.HeaderAreaStyle = styleInstance2;

            IReportDesignerHost reportDesignerHost2 = host;
            alignment = TextAlignment.MiddleRight;
            TextAlignment? alignment3 = alignment;
            Color? color = new Color?();
            backColor = new Color?();
            foreColor = new Color?();
            BorderSide? borders2 = new BorderSide?();
            PaddingInfo? padding3 = new PaddingInfo?();
            // Only the alignment argument here has a value. Every color, border and padding
            // argument is an empty nullable, so the data style sets nothing else.
            XRControlStyle styleInstance3 = CreateStyle(reportDesignerHost2, color, backColor, foreColor, borders2, null, alignment3, padding3);
            addStyle(styleInstance3);
            crossTab.CrossTabStyles.DataAreaStyle = styleInstance3;

            IReportDesignerHost reportDesignerHost3 = host;
            alignment = TextAlignment.MiddleRight;
            TextAlignment? alignment4 = alignment;
            Color? color1 = new Color?();
            backColor = new Color?();
            foreColor = new Color?();
            BorderSide? borders3 = new BorderSide?();
            PaddingInfo? padding4 = new PaddingInfo?();
            XRControlStyle styleInstance4 = CreateStyle(reportDesignerHost3, color1, backColor, foreColor, borders3, null, alignment4, padding4);
            addStyle(styleInstance4);
            crossTab.CrossTabStyles.TotalAreaStyle = styleInstance4;
        }
        /// <summary>
        /// Copies only the non-null arguments onto a new style, so the rest keep the style's
        /// defaults, then takes its name from the host's CreateValidName. For example, passing only
        /// MiddleRight gives a style whose only explicit setting is that alignment.
        /// </summary>
        XRControlStyle CreateStyle(IReportDesignerHost host, Color? backColor = null, Color? foreColor = null, Color? borderColor = null, BorderSide? borders = null, Font font = null, TextAlignment? textAlignment = null, PaddingInfo? padding = null) {
            var style = new XRControlStyle();
            if(font != null)
                style.Font = font;
            if(textAlignment != null)
                style.TextAlignment = textAlignment.Value;
            if(padding != null)
                style.Padding = padding.Value;
            if(backColor != null)
                style.BackColor = backColor.Value;
            if(foreColor != null)
                style.ForeColor = foreColor.Value;
            if(borderColor != null)
                style.BorderColor = borderColor.Value;
            if(borders != null)
                style.Borders = borders.Value;
            style.Name = host.CreateValidName(style);
            return style;
        }
        /// <summary>
        /// Builds a throwaway cross-tab, generates its layout and converts its SizeF to a Size
        /// using the Dpi of MeasureUnits.Inches. The using block disposes the control afterwards.
        /// </summary>
        Size GetDefaultItemSize() {
            using(var xrControl = new XRCrossTab()) {
                xrControl.GenerateLayout();
                return BoundsConverter.ToSize(xrControl.SizeF, MeasureUnits.Inches.Dpi);
            }
        }
    }
}
