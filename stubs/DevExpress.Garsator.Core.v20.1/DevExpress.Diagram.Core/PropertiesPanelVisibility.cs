// Stand-in for the diagram core's properties panel visibility (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum PropertiesPanelVisibility {
        Visible,
        Hidden,
        AutoHide
    }
}
