/*
 * Provides the scrolling state shared by the scheduler's panels, and binds item data to child
 * elements. ScrollPanelBase owns two ScrollInfo stores and maps them to logical horizontal and
 * vertical scrolling according to orientation. It resubscribes its offset handlers whenever
 * orientation changes, so each offset change reaches OnHOffsetChanged or OnVOffsetChanged for the
 * logical axis. ItemDataBinder listens to an item's DataChanged event and keeps the child's
 * content or DataContext in step until Clear is called.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Panels
{
	public class ItemDataBinder
	{
		protected readonly FrameworkElement child;
		protected readonly IItemData data;
		protected readonly bool childIsCP;
		protected readonly bool childIsCC;
		readonly bool setDataContext;
		public ItemDataBinder(FrameworkElement child, IItemData data, bool setDataContext)
		{
			this.child = child;
			this.data = data;
			this.childIsCP = this.child is ContentPresenter;
			this.childIsCC = this.child is ContentControl;
			this.setDataContext = setDataContext;
			// The handler stays attached until Clear detaches it and resets the
			// content.
			this.data.DataChanged += OnDataChanged;
			if(this.setDataContext)
				SetDataContext(this.data.Data);
			else
				child.DataContext = null;
		}
		protected virtual void OnDataChanged(object sender, Core.ValueChangedEventArgs<object> e) {
			if(setDataContext)
				SetDataContext(e.NewValue);
		}
		void SetDataContext(object dc) {
			// A ContentPresenter receives the data only as Content, a ContentControl as both
			// DataContext and Content, and any other element as DataContext.
			if(childIsCP)
				((ContentPresenter)child).Content = dc;
			else if(childIsCC) {
				((ContentControl)child).DataContext = dc;
				((ContentControl)child).Content = dc;
			} else
				child.DataContext  = dc;
		}
		internal void Clear()
		{
			this.data.DataChanged -= OnDataChanged;
			// Content is reset only when this binder set it in the first place.
			if(setDataContext)
				SetDataContext(null);
		}
	}
	public class ScrollInfo {
		public double Extent { get; set; }
		public double Viewport { get; set; }
		double offset;
		public double Offset
		{
			get { return offset; }
			set
			{
				// A value within rounding tolerance of the current offset is ignored, so
				// OffsetChanged fires only on a real change.
				if(Core.Native.DoubleExtensions.AreClose(offset, value))
					return;
				double oldValue = offset;
				offset = value;
				OnOffsetChanged(oldValue, value);
			}
		}
		public double MinOffset { get { return 0.0; } }
		public double MaxOffset
		{
			// The scrolling range ends where the viewport reaches the extent and never goes below
			// 0. An extent of 500 and a viewport of 200 give 300; an extent of 100 and a viewport
			// of 200 give 0.
			get { return Math.Max(MinOffset, Extent - Viewport); }
		}
		public event ValueChangedEventHandler<double> OffsetChanged;
		public event EventHandler Updated;
		public void Update()
		{
			if(Updated != null)
				Updated(this, EventArgs.Empty);
		}
		void OnOffsetChanged(double oldValue, double newValue)
		{
			if(OffsetChanged != null)
				OffsetChanged(this, new ValueChangedEventArgs<double>(oldValue, newValue));
		}
	}
	public abstract class ScrollPanelBase : RotatablePanelBase, IScrollPanel {
		protected readonly ScrollInfo hScrollInfoCore, vScrollInfoCore;
		protected ScrollPanelBase()
		{
			this.hScrollInfoCore = new ScrollInfo();
			this.vScrollInfoCore = new ScrollInfo();
			this.ResubscribeScrollInfo();
		}
		/// <summary>
		/// When orientation differs from the logical orientation, the two stores swap roles, so
		/// HScrollInfo returns the vertical store.
		/// </summary>
		protected internal ScrollInfo HScrollInfo { get { return OrientationEqualsLogicalOrientation ? this.hScrollInfoCore : this.vScrollInfoCore; } }
		protected internal ScrollInfo VScrollInfo { get { return OrientationEqualsLogicalOrientation ? this.vScrollInfoCore : this.hScrollInfoCore; } }
		protected override void OnOrientationChanged(Orientation oldValue, Orientation newValue)
		{
			base.OnOrientationChanged(oldValue, newValue);
			this.ResubscribeScrollInfo();
		}
		protected virtual void OnHOffsetChanged(double oldValue, double newValue)
		{
		}
		protected virtual void OnVOffsetChanged(double oldValue, double newValue)
		{
		}
		protected virtual void InvalidateScrollInfo()
		{
			this.HScrollInfo.Update();
			this.VScrollInfo.Update();
		}
		private event EventHandler requireInvalidateScrollViewer;
		protected virtual void InvalidateScrollViewer() {
			this.InvalidateMeasure();
			this.InvalidateArrange();
			// After layout is invalidated, listeners added through
			// IScrollPanel.RequireInvalidateScrollViewer are notified.
			if(this.requireInvalidateScrollViewer != null)
				this.requireInvalidateScrollViewer(this, EventArgs.Empty);
		}
		void OnHOffsetChangedHandler(object sender, ValueChangedEventArgs<double> e) { this.OnHOffsetChanged(e.OldValue, e.NewValue); }
		void OnVOffsetChangedHandler(object sender, ValueChangedEventArgs<double> e) { this.OnVOffsetChanged(e.OldValue, e.NewValue); }
		void ResubscribeScrollInfo() {
			this.UnsubscribeScrollInfo();
			this.HScrollInfo.OffsetChanged += OnHOffsetChangedHandler;
			this.VScrollInfo.OffsetChanged += OnVOffsetChangedHandler;
		}
		void UnsubscribeScrollInfo() {
			// Both handlers are removed from both stores, because after an orientation swap either
			// handler may be attached to either store. Removing a handler that is not attached has
			// no effect.
			this.hScrollInfoCore.OffsetChanged -= OnHOffsetChangedHandler;
			this.hScrollInfoCore.OffsetChanged -= OnVOffsetChangedHandler;
			this.vScrollInfoCore.OffsetChanged -= OnHOffsetChangedHandler;
			this.vScrollInfoCore.OffsetChanged -= OnVOffsetChangedHandler;
		}
		/// <summary>
		/// The private properties expose the physical stores; the others expose the
		/// orientation-mapped ones.
		/// </summary>
		ScrollInfo IScrollPanel.PrivateHScrollInfo { get { return hScrollInfoCore; } }
		ScrollInfo IScrollPanel.PrivateVScrollInfo { get { return vScrollInfoCore; } }
		ScrollInfo IScrollPanel.HScrollInfo { get { return this.HScrollInfo; } }
		ScrollInfo IScrollPanel.VScrollInfo { get { return this.VScrollInfo; } }
		event EventHandler IScrollPanel.RequireInvalidateScrollViewer { add { requireInvalidateScrollViewer += value; } remove { requireInvalidateScrollViewer -= value; } }
		void IScrollPanel.InvalidateScrollViewer() { this.InvalidateScrollViewer(); }
	}
}
