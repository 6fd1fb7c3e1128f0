/*
 * Border with a default thickness of 1 on the left only. Its measure reports zero width but keeps
 * the height measured by the base.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
    public class RowFitBorder : Border {
        static RowFitBorder() {
            var type = typeof(RowFitBorder);
            BorderThicknessProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(new Thickness(1, 0, 0, 0)));
        }
        protected override Size MeasureOverride(Size constraint) {
            return new Size(0d, base.MeasureOverride(constraint).Height);
        }
    }
}
