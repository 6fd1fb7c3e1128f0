// Stand-in for the control suite's display name provider contract (absent framework).
using System.Collections.Generic;

namespace DevExpress.Data {
    public interface IDisplayNameProvider {
        string GetFieldDisplayName(IEnumerable<string> fieldAccessors);
        string GetFieldDisplayName(string tableName, string fieldName);
        string GetFieldDisplayName(string fieldName);
    }
}
