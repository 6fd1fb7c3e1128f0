/*
 * Lists twenty-one print preview theme keys, values 0 to 20. Button and zoom selector styles come
 * first, then templates for the ribbon, document presenter, pages and window, then three scale
 * dialog keys.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum PrintPreviewControlThemeKeys {
        PrintButtonStyle,
        QuickPrintButtonStyle,
        PageSetupButtonStyle,
        ZoomInButtonStyle,
        ZoomOutButtonStyle,
        ZoomButtonStyle,
        ZoomSelectorStyle,
        ZoomSelectorItemStyle,
        BestFitButtonStyle,
        ScaleButtonStyle,
        CloseButtonStyle,
        RibbonTemplate,
        DocumentPresenterTemplate,
        DocumentPresenterControlStyle,
        ItemsControlTemplate,
        PageTemplate,
        PageControlItemTemplate,
        WindowTemplate,
        ScaleDialogServiceTemplate,
        ScaleDialogWindowStyle,
        ScaleDialogViewTemplate
    }
}
