using System;

namespace DevExpress.Garsator.Scheduling.Visual
{
	public class ReportExtendBoundaryEventArgs : EventArgs {
		public ReportExtendBoundaryEventArgs(Direction direction) {
			this.Direction = direction;
		}
		/// <summary>
		/// Down and Right count as forward; every other direction counts as backward.
		/// </summary>
		public bool IsForward { get { return this.Direction == Direction.Down || this.Direction == Direction.Right; } }
		public Direction Direction { get; private set; }
	}
}
