/*
 * Mirrors strikethrough and underline choices on the preview text block by adding or removing
 * TextDecorations entries.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingFormatCellsFontControl : UserControl {
        public ConditionalFormattingFormatCellsFontControl() {
            InitializeComponent();
        }
        void OnStrikethroughChecked(object sender, RoutedEventArgs e) {
            this.textBlockPreview.TextDecorations.Add(TextDecorations.Strikethrough);
        }
        void OnStrikethroughUnchecked(object sender, RoutedEventArgs e) {
            // Removes each strikethrough decoration found, so unchecking leaves underline entries
            // in place.
            foreach (var item in TextDecorations.Strikethrough)
                if (this.textBlockPreview.TextDecorations.Contains(item))
                    this.textBlockPreview.TextDecorations.Remove(item);
        }
        /// <summary>
        /// Any underline value whose text is not "None" adds the whole Underline collection unless
        /// an item is already present. "None" removes every matching item.
        /// </summary>
        void OnUnderlineEditValueChanged(object sender, EditValueChangedEventArgs e) {
            foreach (var item in TextDecorations.Underline) {
                if (e.NewValue.ToString() != "None") {
                    if (!this.textBlockPreview.TextDecorations.Contains(item))
                        this.textBlockPreview.TextDecorations.Add(TextDecorations.Underline);
                }
                else
                    if (this.textBlockPreview.TextDecorations.Contains(item))
                        this.textBlockPreview.TextDecorations.Remove(item);
            }
        }
    }
}
