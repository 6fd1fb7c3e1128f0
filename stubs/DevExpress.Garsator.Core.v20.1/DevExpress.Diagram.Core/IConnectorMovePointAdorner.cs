// Stand-in for the diagram core's connector move-point adorner contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public interface IConnectorMovePointAdorner {
        void Update(ShapeGeometry shape);
    }
}
