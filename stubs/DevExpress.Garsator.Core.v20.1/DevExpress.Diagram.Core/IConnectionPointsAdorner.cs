// Stand-in for the diagram core's connection points adorner contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public interface IConnectionPointsAdorner {
        void Update(ConnectionPoint[] points);
    }
}
