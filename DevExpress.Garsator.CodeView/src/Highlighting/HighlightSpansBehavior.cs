/*
 * While attached to a DocumentView, replaces its options with new ones whose format map comes from
 * CreateFormatMap, and wraps its painter in a HighlightSpansPainter. Detaching puts back the inner
 * painter and the saved options.
 */
namespace DevExpress.Garsator.CodeView.Highlighting {
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Garsator.CodeView.ColorMaps;
    using DevExpress.Garsator.CodeView.View;
    public class HighlightSpansBehavior : Behavior<DocumentView> {
        /// <summary>
        /// Reuses a HighlightSpansPainter already found in the painter chain; otherwise it wraps
        /// the current painter in a new one on each read.
        /// </summary>
        HighlightSpansPainter Painter {
            get { return AssociatedObject.Painter.GetDecorated<HighlightSpansPainter>() ?? new HighlightSpansPainter(AssociatedObject.Painter); }
        }
        protected virtual IColorFormatMapDecorator CreateFormatMap(IColorFormatMap mapForDecorate) {
            // Returns null when the given map does not implement IColorFormatMapDecorator.
            return mapForDecorate as IColorFormatMapDecorator;
        }
        IDocumentOptions savedOptions;
        protected override void OnAttached() {
            base.OnAttached();
            // Saved so OnDetaching can restore it; the replacement options set only the format
            // map.
            savedOptions = AssociatedObject.Options;
            AssociatedObject.Options = new DocumentViewOptions() {
                FormatMap = CreateFormatMap(savedOptions.FormatMap)
            };
            AssociatedObject.Painter = Painter;
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            // Unwraps one layer, back to the painter that the highlight painter decorates.
            AssociatedObject.Painter = Painter.DecoratedPainter;
            AssociatedObject.Options = savedOptions;
        }
    }
}
