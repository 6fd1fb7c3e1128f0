// Stand-in for the diagram core's image stretch mode (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum StretchMode {
        Uniform
    }
}
