/*
 * Event argument types for the accordion's selection, root selection, expand, collapse, custom
 * filtering and can-select notifications. Each routed type fixes its AccordionControl routed event
 * in its base constructor and passes the accordion as source, so whoever raises it cannot pair the
 * args with a different event.
 */
using System;
using System.Windows;

namespace DevExpress.Garsator.Accordion {
	public class AccordionSelectedItemChangedEventArgs : RoutedEventArgs {
		private readonly object newItem;
		private readonly object oldItem;

		public object NewItem { get { return newItem; } }
		public object OldItem { get { return oldItem; } }

		public AccordionSelectedItemChangedEventArgs(AccordionControl accordion, object oldItem, object newItem) : base(AccordionControl.SelectedItemChangedEvent, accordion) {
			this.oldItem = oldItem;
			this.newItem = newItem;
		}
	}

	public class AccordionItemExpandedEventArgs : RoutedEventArgs {
		private readonly object item;

		public object Item { get { return item; } }

		public AccordionItemExpandedEventArgs(AccordionControl accordion, object item) : base(AccordionControl.ItemExpandedEvent, accordion) {
			this.item = item;
		}
	}

	public class AccordionItemCollapsedEventArgs : RoutedEventArgs {
		private readonly object item;

		public object Item { get { return item; } }

		public AccordionItemCollapsedEventArgs(AccordionControl accordion, object item) : base(AccordionControl.ItemCollapsedEvent, accordion) {
			this.item = item;
		}
	}

	public class AccordionCustomItemFilterEventArgs : RoutedEventArgs {
		private readonly object item;
		private readonly string searchText;

		public object Item { get { return item; } }
		public string SearchText { get { return searchText; } }
		/// <summary>
		/// The cast holds because the constructor passes the accordion as source, and
		/// RoutedEventArgs starts OriginalSource equal to that source.
		/// </summary>
		public AccordionControl Accordion { get { return (AccordionControl)OriginalSource; } }
		/// <summary>
		/// Tri-state: true or false records a handler's decision, and null, the default, records
		/// none.
		/// </summary>
		public bool? Accepted { get; set; }

		public AccordionCustomItemFilterEventArgs(AccordionControl accordion, object item, string searchText) : base(AccordionControl.CustomItemFilterEvent, accordion) {
			this.searchText = searchText;
			this.item = item;
		}

		/// <summary>
		/// Lets a handler reuse the control's own matching on any text, for example on a field of
		/// Item other than its display text.
		/// </summary>
		public bool PassesFilter(string text) {
			return Accordion.PassesFilter(text);
		}
	}
	public class AccordionSelectedRootItemChangedEventArgs : RoutedEventArgs {
		private readonly object newItem;
		private readonly object oldItem;

		public object NewItem { get { return newItem; } }
		public object OldItem { get { return oldItem; } }

		/// <summary>
		/// Internal, so only this assembly can create these args and raise the root selection event
		/// with them.
		/// </summary>
		internal AccordionSelectedRootItemChangedEventArgs(AccordionControl accordion, object oldItem, object newItem) : base(AccordionControl.SelectedRootItemChangedEvent, accordion) {
			this.oldItem = oldItem;
			this.newItem = newItem;
		}


	}
	/// <summary>
	/// Plain EventArgs rather than routed args. CanSelect starts true unless the caller passes
	/// false, and handlers may overwrite it.
	/// </summary>
	public class CanSelectItemEventArgs : EventArgs {
		object item;
		internal CanSelectItemEventArgs(object item, bool canSelect = true) {
			this.item = item;
			this.CanSelect = canSelect;
		}
		public bool CanSelect { get;  set; }
		public object Item { get { return item; } }
	}
}
