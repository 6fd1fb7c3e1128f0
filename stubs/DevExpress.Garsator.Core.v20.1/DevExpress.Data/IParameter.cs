// Stand-in for the control suite's parameter contract (absent framework).
using System;

namespace DevExpress.Data {
    public interface IParameter {
        string Name { get; set; }
        Type Type { get; set; }
        object Value { get; set; }
    }
}
