// Stand-in for the code view's source of highlight span groups, which hold the part's SpanGroup (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.CodeView.Highlighting {
    public interface IHasSpansForHighlight {
        IEnumerable<SpanGroup> SpanGroups { get; }
    }
}
