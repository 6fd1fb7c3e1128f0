// Stand-in for the control suite's drag-record-over event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.Core {
	public class DragRecordOverEventArgs : EventArgs {
		public bool IsFromOutside { get; }
		public int TargetRowHandle { get; }
		public IDataObject Data { get; }
		public DropPosition DropPosition { get; }
		public DragDropEffects Effects { get; set; }
        public bool Handled { get; set; }
    }
}
