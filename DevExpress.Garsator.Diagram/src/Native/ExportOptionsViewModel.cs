/*
 * Builds export-option view models for diagrams with the hidden formats and the chosen format
 * filled in. Also supplies a markup extension that gives display text for side selections,
 * spelling out the empty set and the set of all four sides.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Editors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using DevExpress.XtraPrinting;

namespace DevExpress.Garsator.Diagram.Native {
    public class ExportOptionsViewModel : DevExpress.Garsator.Printing.PreviewControl.ExportOptionsViewModel {
        public static ExportOptionsViewModel Create(PrintingSystemBase printingSystem, ExportFormat format, IEnumerable<ExportFormat> hiddenFormats = null) {
            return new ExportOptionsViewModel(printingSystem) {
                HiddenExportFormats = hiddenFormats ?? Enumerable.Empty<ExportFormat>(),
                ExportFormat = format
            };
        }

        protected ExportOptionsViewModel(PrintingSystemBase printingSystem) : base(printingSystem) {}

        /// <summary>
        /// The body is empty, so no page-range check runs for this view model.
        /// </summary>
        internal override void ValidatePageRange(object sender, ValidationEventArgs e) {}
    }

    public class AnchorsEditorDisplayTextProvider : MarkupExtension, IDisplayTextProvider {
        public bool? GetDisplayText(string originalDisplayText, object value, out string displayText) {
            // When the value's items combine to Sides.None, None's own name is shown, and the same
            // goes for all four sides together. Any other mix keeps the editor's original text.
            displayText =
                IsEqual(value, Sides.None) ? Sides.None.ToString() :
                IsEqual(value, Sides.Left | Sides.Top | Sides.Right | Sides.Bottom) ? (Sides.Left | Sides.Top | Sides.Right | Sides.Bottom).ToString() :
                originalDisplayText;            
            return true;
        }

        bool IsEqual(object value, Sides sides) {
            var valueEnumerator = value as System.Collections.IEnumerable;
            // Strings are enumerable too, so they are ruled out before the cast; a value that is
            // not enumerable never matches.
            if (value is string || valueEnumerator == null) return false;
            return valueEnumerator.Cast<Sides>().Aggregate() == sides;
        }

        /// <summary>
        /// Returning the instance itself lets XAML use this object directly as the display text
        /// provider.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
