// Stand-in for the diagram's hit information (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class DiagramHitInfo {
        public DiagramHitInfo(Action<HitInfoCallbacks> hitInfo) { }
    }
}
