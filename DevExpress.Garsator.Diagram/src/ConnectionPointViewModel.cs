/*
 * Immutable snapshot of one connection point, holding its index, position and connection state,
 * all fixed by the constructor and exposed through read-only properties.
 */
using System;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Diagram {
    public class ConnectionPointViewModel : DevExpress.Utils.ImmutableObject {
        public ConnectionPointViewModel(Point position, int index, ConnectionElementState connectionState)	{		
            Index = index;
            Position = position;
            State = connectionState;
        }
        public int Index { get; private set;  }
        public Point Position { get; private set; }
        public ConnectionElementState State { get; private set; }
    }
}
