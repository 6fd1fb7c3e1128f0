// Stand-in for the code view's formatted span collection (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.CodeView {
    public class FormattedSpanCollection : FormattedObjectCollection<IFormattedSpan, ISpanDescriptor> {
        public FormattedSpanCollection(IEnumerable<IFormattedSpan> spans) { }
        public class SpanDescriptor {
            public SpanDescriptor(IFormattedSpan span) { }
            public IDescriptor<IFormattedSpan> UpdateFromObject(int start) { return default; }
        }
    }
}
