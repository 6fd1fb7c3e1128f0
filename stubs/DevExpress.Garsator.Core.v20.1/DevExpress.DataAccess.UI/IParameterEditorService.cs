// Stand-in for the control suite's parameter editor service contract (absent framework).
using DevExpress.DataAccess.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.DataAccess.UI {
    public interface IParameterEditorService {
        string GetDisplayNameByParameterType(string contextName, Type type);
        Dictionary<Type, string> GetParameterTypes(string contextName);
    }
}
