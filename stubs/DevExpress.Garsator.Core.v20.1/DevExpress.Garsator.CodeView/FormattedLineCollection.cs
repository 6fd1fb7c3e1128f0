// Stand-in for the code view's formatted line collection (absent framework).
namespace DevExpress.Garsator.CodeView {
    public class FormattedLineCollection : FormattedObjectCollection<IFormattedLine, ILineDescriptor> {
        public int SpanStart { get; }
    }
}
