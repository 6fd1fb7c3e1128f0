// Stand-in for the control suite's search-panel column provider with column names (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Editors {
    public interface ISearchPanelColumnProvider : ISearchPanelColumnProviderBase {
        IEnumerable<string> Columns { get; }
    }
}
