// Stand-in for the diagram core's image flip mode (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ImageFlipMode {
        None
    }
}
