// Stand-in for the diagram core's inplace editor adorner contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IInplaceEditorAdorner {
        string SelectedText { get; set; }
        string Text { get; }
        bool CanUndo { get; }
        void Undo();
        bool CanRedo { get; }
        void Redo();
        void Cut();
        void Copy();
        void Paste();
        event EventHandler TextChanged;
        event EventHandler LostFocus;
        void UpdateAppearance();
    }
}
