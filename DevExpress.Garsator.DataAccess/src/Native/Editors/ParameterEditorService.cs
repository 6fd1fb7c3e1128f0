/*
 * Maps parameter types to display names using the shared ListsWithNamesValues.ParameterTypes
 * table; the context name is ignored. A null type yields System.Object's full name, and a type
 * missing from the table yields its own full name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.UI;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    class ParameterEditorService : IParameterEditorService {
        static readonly Type DefaultType = typeof(object);
        string IParameterEditorService.GetDisplayNameByParameterType(string contextName, Type type) {
            if(type == null)
                return DefaultType.FullName;

            string name;
            if(!ListsWithNamesValues.ParameterTypes.TryGetValue(type, out name))
                return type.FullName;

            return name;
        }

        Dictionary<Type, string> IParameterEditorService.GetParameterTypes(string contextName) {
            // ToDictionary builds a new dictionary, so callers can change the result without
            // touching the shared table.
            return ListsWithNamesValues.ParameterTypes.ToDictionary(x => x.Key, x => x.Value);
        }
    }
}
