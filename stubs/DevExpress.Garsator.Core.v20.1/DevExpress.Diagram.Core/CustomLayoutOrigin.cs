// Stand-in for the diagram core's custom layout origin (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum CustomLayoutOrigin {
        GeneratedWhenReloadingData
    }
}
