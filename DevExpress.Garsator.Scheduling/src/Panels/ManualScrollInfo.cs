/*
 * Keeps three dependency properties (Extent, Viewport and Offset) in step with an internal
 * ScrollInfo object and an attached IScrollInfo owner. Changing Extent or Viewport copies both
 * values into ScrollInfo and asks the owner's ScrollOwner to refresh its scroll data. Changing
 * Offset sends the new value to the owner's horizontal or vertical offset, whichever Attach chose,
 * and then refreshes the same way. When ScrollInfo raises OffsetChanged, the new value is written
 * back into Offset, which then reaches the owner by that same path. Until Attach is called, or
 * after Detach, offset changes reach no owner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class ManualScrollInfo : DXFrameworkContentElement {
		/// <summary>
		/// Extent and Viewport share one callback, so a change to either one copies both values
		/// into ScrollInfo. All three properties default to 0.
		/// </summary>
		static ManualScrollInfo() {
			DependencyPropertyRegistrator<ManualScrollInfo>.New()
				.Register(x => x.Extent, out ExtentProperty, 0d, (x) => { x.UpdateScrollInfo(); })
				.Register(x => x.Viewport, out ViewportProperty, 0d, (x) => { x.UpdateScrollInfo(); })
				.Register(x => x.Offset, out OffsetProperty, 0d, (x, oldValue, newValue) => { x.OnOffsetChanged(oldValue, newValue); });
		}
		public static readonly DependencyProperty ExtentProperty;
		public static readonly DependencyProperty ViewportProperty;
		public static readonly DependencyProperty OffsetProperty;
		public double Extent {
			get { return (double)GetValue(ExtentProperty); }
			set { SetValue(ExtentProperty, value); }
		}
		public double Viewport {
			get { return (double)GetValue(ViewportProperty); }
			set { SetValue(ViewportProperty, value); }
		}
		public double Offset {
			get { return (double)GetValue(OffsetProperty); }
			set { SetValue(OffsetProperty, value); }
		}
		/// <summary>
		/// The subscription made here is how an offset change inside ScrollInfo flows back into the
		/// Offset property.
		/// </summary>
		public ManualScrollInfo() {
			this.ScrollInfo = new ScrollInfo();
			this.ScrollInfo.OffsetChanged += OnScrollInfoOffsetChanged;
		}
		public ScrollInfo ScrollInfo { get; private set; }
		private IScrollInfo Owner { get; set; }
		private Orientation Orientation { get; set; }
		/// <summary>
		/// The orientation decides which of the owner's offset setters OnOffsetChanged calls; it
		/// stays until Attach is called again.
		/// </summary>
		public void Attach(IScrollInfo owner, Orientation orientation) {
			this.Owner = owner;
			this.Orientation = orientation;
		}
		/// <summary>
		/// Only the owner is cleared; Orientation keeps its value.
		/// </summary>
		public void Detach() {
			this.Owner = null;
		}
		private void UpdateScrollInfo() {
			ScrollInfo.Extent = Extent;
			ScrollInfo.Viewport = Viewport;
			InvalidateScrollInfo();
		}
		/// <summary>
		/// Orientation holds one value, so at most one of the two branches runs. With no owner,
		/// both setter calls are skipped, but the refresh is still attempted.
		/// </summary>
		private void OnOffsetChanged(double oldValue, double newValue) {
			if (Orientation == Orientation.Horizontal) {
				Owner?.SetHorizontalOffset(newValue);
			}
			if (Orientation == Orientation.Vertical) {
				Owner?.SetVerticalOffset(newValue);
			}
			InvalidateScrollInfo();
		}
		/// <summary>
		/// Writing Offset runs OnOffsetChanged only when the value actually changes, as WPF skips
		/// callbacks for equal values.
		/// </summary>
		private void OnScrollInfoOffsetChanged(object sender, ValueChangedEventArgs<double> e) {
			Offset = e.NewValue;
		}
		/// <summary>
		/// Both the owner and its ScrollOwner must be non-null; otherwise the refresh is silently
		/// skipped.
		/// </summary>
		private void InvalidateScrollInfo() {
			if (Owner != null && Owner.ScrollOwner != null) {
				Owner.ScrollOwner.InvalidateScrollInfo();
			}
		}
	}
}
