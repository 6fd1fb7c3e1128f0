/*
 * Base for the WPF option wrappers. It holds an engine options object of type T, listens to its
 * Changed event and routes each notification to the subclass, either by property name or as a bulk
 * refresh. SetSource stores the source, pushes non-default local values, then subscribes;
 * Invalidate unsubscribes and drops the source. Nested option objects are kept as extra logical
 * children, and OnInnerOptionsChanged swaps them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

using DevExpress.Utils.Controls;
using DevExpress.XtraSpreadsheet;

using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Spreadsheet {
	public abstract class SpreadsheetOptionsBase<T> : FrameworkContentElement, ILogicalChildrenContainer where T : SpreadsheetNotificationOptions {
		T source;
		protected abstract void UpdateSourceProperties();
		protected abstract void UpdateProperty(string propertyName, object value);
		protected abstract void UpdateAllProperties();
		readonly List<object> logicalChildren = new List<object>();
		protected override IEnumerator LogicalChildren { get { return new MergedEnumerator(base.LogicalChildren, logicalChildren.GetEnumerator()); } }
		protected T Source { get { return source; } }
		/// <summary>
		/// Detaches the handler around the write so the engine's Changed event for this write is
		/// not fed back into UpdateProperty. With no source, the action is skipped.
		/// </summary>
		protected void UpdateSourceProperty(Action action) {
			if(source != null) {
				Source.Changed -= OnSourcePropertyChanged;
				action();
				Source.Changed += OnSourcePropertyChanged;
			}
		}
		protected internal virtual void Invalidate() {
			if(source != null)
				source.Changed -= OnSourcePropertyChanged;
			source = null;
		}
		protected internal virtual void SetSource(T source) {
			DevExpress.Utils.Guard.ArgumentNotNull(source, "source");
			this.source = source;
			// Pushing before subscribing keeps these initial writes from echoing back.
			UpdateSourceProperties();
			this.source.Changed += OnSourcePropertyChanged;
		}
		protected object GetDefaultValue(DependencyProperty property) { return property.DefaultMetadata.DefaultValue; }
		void OnSourcePropertyChanged(object sender, BaseOptionChangedEventArgs e) {
			string name = e.Name;
			object value = e.NewValue;
			// A notification with an empty name and both values null is treated as a bulk change.
			if(name == String.Empty && value == null && e.OldValue == null) {
				UpdateAllProperties();
				return;
			}
			UpdateProperty(name, value);
		}
		public void Reset() {
			if(source != null)
				source.Reset();
		}
		void ILogicalChildrenContainer.AddLogicalChild(object child) {
			DependencyObject childObject = child as DependencyObject;
			// A dependency object that already has a logical parent is not added.
			if(childObject != null && LogicalTreeHelper.GetParent(childObject) != null)
				return;
			logicalChildren.Add(child);
			AddLogicalChild(child);
		}
		void ILogicalChildrenContainer.RemoveLogicalChild(object child) {
			logicalChildren.Remove(child);
			RemoveLogicalChild(child);
		}
		protected void AddChild(object child) {
			((ILogicalChildrenContainer)this).AddLogicalChild(child);
		}
		protected void RemoveChild(object child) {
			((ILogicalChildrenContainer)this).RemoveLogicalChild(child);
		}
		protected void OnInnerOptionsChanged<TInnerSource>(SpreadsheetOptionsBase<TInnerSource> oldValue, SpreadsheetOptionsBase<TInnerSource> newValue, Func<T, TInnerSource> getSource) where TInnerSource : SpreadsheetNotificationOptions {
			if(oldValue != null) {
				// The old child's source is reset before the child is unsubscribed and removed
				// from the tree.
				oldValue.Reset();
				oldValue.Invalidate();
				RemoveChild(oldValue);
			}
			// A new child joins the logical tree at once; it gets its source only once this object has one.
			if(newValue != null) {
				AddChild(newValue);
				if(Source != null)
					newValue.SetSource(getSource(Source));
			}
		}
	}
}
