// Stand-in for the diagram core's ordered resource key contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public interface IOrderedKey {
    }
}
