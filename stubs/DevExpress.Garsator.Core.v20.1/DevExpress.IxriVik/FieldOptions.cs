// Stand-in for the rich-text engine's FieldOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// In this stub, every property is a plain auto-property. Each starts at its type default
    /// (false, an empty System.Drawing.Color, the enum's zero value) and raises no change
    /// notification, unlike the library's options classes, whose setters notify through
    /// BaseOptions.
    /// </summary>
    public class FieldOptions : BaseOptions {
        public bool ClearUnhandledDocVariableField { get; set; }
        public System.Drawing.Color HighlightColor { get; set; }
        public FieldsHighlightMode HighlightMode { get; set; }
        public bool ThrowExceptionOnInvalidFormatSwitch { get; set; }
        public bool UpdateDocVariablesBeforeCopy { get; set; }
        public bool UpdateDocVariablesBeforePrint { get; set; }
        public bool UpdateFieldsInTextBoxes { get; set; }
        public bool UpdateFieldsOnPaste { get; set; }
        public bool UpdateHyperlinksOnLoad { get; set; }
        public UpdateLockedFields UpdateLockedFields { get; set; }
        public bool UseCurrentCultureDateTimeFormat { get; set; }
    }
}
