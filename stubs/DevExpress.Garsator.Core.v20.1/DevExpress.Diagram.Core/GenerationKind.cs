// Stand-in for the diagram core's item generation kind (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum GenerationKind {
        Default
    }
}
