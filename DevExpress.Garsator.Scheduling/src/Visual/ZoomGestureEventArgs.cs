/*
 * Carries a zoom gesture's scale factor, fixed when the event arguments are created.
 */
using System;

namespace DevExpress.Garsator.Scheduling.Visual
{
	public class ZoomGestureEventArgs : EventArgs
	{
		public ZoomGestureEventArgs(double scale) {
			this.Scale = scale;
		}
		public double Scale { get; private set; }
	}
}
