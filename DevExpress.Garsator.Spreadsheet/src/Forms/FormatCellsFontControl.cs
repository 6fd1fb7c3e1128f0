/*
 * Mirrors the font choices of a cell-format dialog onto a preview text block. Superscript and
 * subscript are kept mutually exclusive: checking one unchecks the other. The chosen script state
 * sets a shrink and a vertical shift on the preview, and clearing both restores normal size and
 * position. Strikethrough and underline are shown by adding or removing text decorations on the
 * same preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsFontControl : UserControl {
        double normalScaleFactor = 1d;
        /// <summary>
        /// Scale used for either script mode: a 12-point preview is drawn at 9 points.
        /// </summary>
        double superSubScriptScaleFactor = .75d;

        public FormatCellsFontControl() {
            InitializeComponent();
        }

        void OnSuperscriptChecked(object sender, System.Windows.RoutedEventArgs e) {
            // Skips all changes when neither box is checked.
            if (sub.IsChecked == false && super.IsChecked == false) return;
            // Setting the other box to false fires its Unchecked handler, which makes no change
            // while this box is still checked.
            sub.IsChecked = !super.IsChecked;
            // The shift is a quarter of the font size and negative, so it moves the text up: size
            // 12 gives -3.
            SetTextScriptType(superSubScriptScaleFactor, -textBlockPreview.FontSize / 4d);
        }
        void OnSuperscriptUnchecked(object sender, System.Windows.RoutedEventArgs e) {
            // Only when both boxes are clear does the preview return to scale 1 and no shift.
            if (sub.IsChecked == false && super.IsChecked == false)
                SetTextScriptType(normalScaleFactor, 0);
        }
        void OnSubscriptChecked(object sender, System.Windows.RoutedEventArgs e) {
            if (sub.IsChecked == false && super.IsChecked == false) return;
            super.IsChecked = !sub.IsChecked;
            SetTextScriptType(superSubScriptScaleFactor, textBlockPreview.FontSize / 4d);
        }
        void OnSubscriptUnchecked(object sender, System.Windows.RoutedEventArgs e) {
            if (sub.IsChecked == false && super.IsChecked == false)
                SetTextScriptType(normalScaleFactor, 0);
        }
        void OnStrikethroughChecked(object sender, System.Windows.RoutedEventArgs e) {
            textBlockPreview.TextDecorations.Add(System.Windows.TextDecorations.Strikethrough);
        }
        void OnStrikethroughUnchecked(object sender, System.Windows.RoutedEventArgs e) {
            // Removes only the strikethrough entries, so an underline on the preview is kept.
            foreach (System.Windows.TextDecoration decoration in System.Windows.TextDecorations.Strikethrough) {
                if (textBlockPreview.TextDecorations.Contains(decoration))
                    textBlockPreview.TextDecorations.Remove(decoration);
            }
        }
        void OnUnderlineEditValueChanged(object sender, EditValueChangedEventArgs e) {
            foreach (System.Windows.TextDecoration decoration in System.Windows.TextDecorations.Underline) {
                // Any value other than "None" gives the same single underline in the preview,
                // whatever underline style was chosen.
                if (e.NewValue.ToString() != "None") {
                    if (!textBlockPreview.TextDecorations.Contains(decoration))
                        textBlockPreview.TextDecorations.Add(System.Windows.TextDecorations.Underline);
                } else if (textBlockPreview.TextDecorations.Contains(decoration))
                    textBlockPreview.TextDecorations.Remove(decoration);
            }
        }

        void SetTextScriptType(double scaleFactor, double yOffset) {
            // The scale is a layout transform, so surrounding layout adapts to the smaller text,
            // while the shift is a render transform that moves the text without changing layout.
            textBlockPreview.LayoutTransform = new ScaleTransform(scaleFactor, scaleFactor);
            textBlockPreview.RenderTransform = new TranslateTransform(0, yOffset);
        }
    }
}
