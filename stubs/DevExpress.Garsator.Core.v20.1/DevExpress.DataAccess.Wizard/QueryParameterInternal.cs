// Stand-in for the control suite's query parameter internal (absent framework).
using System;
using DevExpress.Data;
namespace DevExpress.DataAccess.Wizard {
    public class QueryParameterInternal : IParameter {
        public QueryParameterInternal() { }
        public QueryParameterInternal(string queryName, string name, Type type, object value) { }
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }
}
