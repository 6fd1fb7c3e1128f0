/*
 * Names sixteen theme keys for the diagram control, with values 0 to 15, mixing backgrounds,
 * templates, window and panel styles, and two storyboards.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DiagramControlThemeKeys {
        DiagramControlBackground,
        BackgroundTemplate,
        PageBackground,
        PrintPageBackground,
        PageBackgroundTemplate,
        PageSetupTemplate,
        /// <summary>
        /// Each StyleBase key in this enum sits directly before its Style key, as at values 6 and
        /// 7.
        /// </summary>
        PageSetupWindowStyleBase,
        PageSetupWindowStyle,
        PropertiesPanelContentTemplate,
        PropertyGridStyleBase,
        PropertyGridStyle,
        DockLayoutManagerStyleBase,
        DockLayoutManagerStyle,
        ExportOptionsDialogTemplate,
        ExpandExportOptionsStoryboard,
        CollapseExportOptionsStoryboard
    }
}
