/*
 * Lists 78 theme keys for the designer control, with implicit values from 0 for PointerToolStyle
 * to 77 for PanAndZoomFloatGroupStyle. The keys run roughly as tools, snapping, font, page,
 * layout, separator and panel entries. Most name styles, but some name plain sizes or offsets,
 * such as FontFamilyEditorWidth and PanZoomBottomRightOffset. Only the separator key and the two
 * pan-and-zoom pairs put a StyleBase key here, while the other base keys live in
 * DiagramDesignerControlBaseThemeKeys.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DiagramDesignerControlThemeKeys {
        /// <summary>
        /// The seven drawing-tool keys take values 0 to 6.
        /// </summary>
        PointerToolStyle,
        ConnectorToolStyle,
        ToolsContainerStyle,
        RectangleToolStyle,
        EllipseToolStyle,
        RightTriangleToolStyle,
        HexagonToolStyle,
        LiveResizingButtonStyle,
        SnapToGridButtonStyle,
        SnapToItemsButtonStyle,
        EmptySelectionButtonStyle,
        SnapDistanceEditorStyle,
        FontFamilySelectorStyle,
        FontSizeSelectorStyle,
        FontBoldButtonStyle,
        FontItalicButtonStyle,
        FontUnderlineButtonStyle,
        FontStrikethroughButtonStyle,
        FontBackgroundSplitButtonStyle,
        FontForegroundSplitButtonStyle,
        /// <summary>
        /// FontFamilyEditorWidth is 20, and these four keys name widths, a thickness and a margin
        /// rather than styles.
        /// </summary>
        FontFamilyEditorWidth,
        FontSizeEditorWidth,
        DockLayoutManagerBorderThickness,
        DiagramControlMargin,
        ThemeSelectorGalleryItemStyle,
        PageSizeBarItemStyle,
        GridSizeBarItemStyle,
        CanvasAutoSizeBarItemStyle,
        PaperOrientationBarItemStyle,
        ShapeStylesStyle,
        ThemesStyle,
        ContainerStylesStyle,
        ShapeBackgroundColorSplitButtonStyle,
        ShapeForegroundColorSplitButtonStyle,
        ShapeStrokeColorSplitButtonStyle,
        ImageToolsStretchModeStyle,
        InsertContainerButtonStyle,
        ImageToolsResetToOriginalSizeStyle,
        ImageToolsSetImageScaleItemStyle,
        /// <summary>
        /// ReLayoutStyle is 39, and each relayout key and ChangeConnectorTypeStyle through 49 has a
        /// StyleBase counterpart in the base enum.
        /// </summary>
        ReLayoutStyle,
        ReLayoutTreeStyle,
        ReLayoutTipOverTreeHeaderStyle,
        ReLayoutMindMapTreeHeaderStyle,
        ReLayoutSugiyamaStyle,
        ReLayoutCircularHeaderStyle,
        ChangeConnectorTypeStyle,
        ReLayoutPartsStyle,
        ReLayoutPartsTreeHeaderStyle,
        ReLayoutPartsTipOverTreeHeaderStyle,
        ReLayoutPartsMindMapTreeHeaderStyle,
        SetPageSizeButtonStyle,
        /// <summary>
        /// FitToPage and FitToWidth carry no Style suffix, unlike the neighbouring
        /// FitToDrawingButtonStyle.
        /// </summary>
        FitToPage,
        FitToWidth,
        FitToDrawingButtonStyle,
        ShowGridItemStyle,
        ShowRulerItemStyle,
        ShowPageBreaksItemStyle,
        /// <summary>
        /// SeparatorStyleBase, at 57, precedes the four separator styles.
        /// </summary>
        SeparatorStyleBase,
        MenuSeparatorStyle,
        FontRibbonGroupSeparatorStyle,
        PageSizeSeparatorStyle,
        ExportSeparatorStyle,
        ExportAsStyle,
        PrintMenuStyle,
        ContainerPaddingBarItemStyle,
        ContainerHeaderPaddingBarItemStyle,
        ImageToolsBringToFrontContainerStyle,
        ImageToolsSendToBackContainerStyle,
        ImageToolsRotateStyle,
        PanesStyle,
        ShapesPanelStyle,
        PropertiesPanelStyle,
        PanAndZoomPanelStyle,
        PanZoomBottomRightOffset,
        /// <summary>
        /// Each StyleBase key here sits just before its Style key, at 74 to 77.
        /// </summary>
        PanAndZoomLayoutPanelStyleBase,
        PanAndZoomLayoutPanelStyle,
        PanAndZoomFloatGroupStyleBase,
        PanAndZoomFloatGroupStyle
    }
}
