/*
 * Names theme resources for diagram controls, such as page borders, grid lines, and selection and
 * drag previews. It also names the styles for the font and text alignment button groups in the
 * designer bar.
 */
namespace DevExpress.Garsator.Diagram.Themes {
    public enum ControlsThemeKeys {
        PageBorderBrush,
        GridLineBrush,
        SelectionPreviewBackground,
        SelectionPreviewBorderBrush,
        PageBorderThickness,
        DiagramConnectorArrowSize,
        DiagramContainerCollapseButtonTemplate,
        DragPreviewOpacity,
        DragPreviewBrush
    }
    public enum DesignerControlBarButtonGroupThemeKeys {
        FontSizeAndFamilyButtonGroupStyle,
        FontTypeAndColorButtonGroupStyle,
        HorizontalTextAlignmentButtonGroupStyle,
        VerticalTextAlignmentButtonGroupStyle
    }
}
