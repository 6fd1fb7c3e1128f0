/*
 * Selects one of two rendering modes; GlyphRun has the value 0, so it is the default for an
 * uninitialized field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Visual {
    public enum FastTextBlockRenderMode {
        GlyphRun,
        FormattedText
    }
}
