// Stand-in for the diagram core's transaction contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public interface ITransaction {
        void Execute<TState, TInverseState>(TState state, Func<TState, TInverseState> execute, Func<TInverseState, TState> undo);
    }
}
