/*
 * Finds the children of an item declared through a HierarchicalDataTemplate's ItemsSource binding.
 * The binding is cloned onto the item, and its value is read through a property change listener.
 * Template info is resolved per item in a fixed order: the ItemTemplate or selector of the
 * parent's cached template, then the parent AccordionItem's settings, then the accordion's root
 * template, then the implicit default template. Results are cached per item. Inheritance from a
 * parent uses only the parent's cached info, so a parent must be resolved before its children to
 * pass its template down.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion.Utils {
	internal class HierarchicalDataTemplateHelper {
		readonly Dictionary<object, AccordionItemTemplateInfo> itemToTemplateCache;
		readonly AccordionControl accordion;
		readonly AccordionItemTemplateInfo rootItemTemplateInfo;

		public HierarchicalDataTemplateHelper(AccordionControl accordion) {
			this.accordion = accordion;
			itemToTemplateCache = new Dictionary<object, AccordionItemTemplateInfo>();
			// Captured once, so later changes to the accordion's ItemTemplate or
			// ItemTemplateSelector are not seen by this helper.
			rootItemTemplateInfo = AccordionItemTemplateInfo.Create(accordion.ItemTemplate, accordion.ItemTemplateSelector);
		}
		public IEnumerable GetChildren(object parent, object item) {
			var hierarchicalTemplate = GetHierarchicalDataTemplate(parent, item);
			// A missing or non-hierarchical template, or one without ItemsSource, gives an empty
			// sequence rather than null.
			if(hierarchicalTemplate == null || hierarchicalTemplate.ItemsSource == null)
				return Enumerable.Empty<object>();
			var bindClone = BindingCloneHelper.Clone(hierarchicalTemplate.ItemsSource, item);
			var propertyChangeListener = PropertyChangeListener.Create(bindClone, x => { });
			// The listener's Fake value is cast to IEnumerable, so any other value yields null.
			return propertyChangeListener.Fake as IEnumerable;
		}

		HierarchicalDataTemplate GetHierarchicalDataTemplate(object parent, object item) {
			if(item == null)
				return null;
			var info = GetCachedTemplateInfo(item);
			if(info == null) {
				info = GetTemplateInfo(parent, item);
				// Only non-null infos are cached, so an item with no template is resolved again on
				// every call.
				if(info != null)
					itemToTemplateCache[item] = info;
			}
			return info.With(x => x.GetTemplate(item, accordion));
		}
		AccordionItemTemplateInfo GetCachedTemplateInfo(object item) {
			AccordionItemTemplateInfo info;
			if(itemToTemplateCache.TryGetValue(item, out info))
				return info;
			return null;
		}
		AccordionItemTemplateInfo GetTemplateInfo(object parent, object item) {
			if(parent != null) {
				var parentInfo = GetCachedTemplateInfo(parent);
				if(parentInfo != null) {
					var parentTemplate = parentInfo.GetTemplate(parent, accordion);
					if(parentTemplate != null) {
						var result = AccordionItemTemplateInfo.Create(parentTemplate.ItemTemplate, parentTemplate.ItemTemplateSelector);
						// If the parent's template names no item template, the item's implicit
						// default is tried first and the parent's own info only after. Falling
						// back to the parent's info reuses the same template one level down.
						return result ?? GetImplicitTemplateInfo(item) ?? parentInfo;
					}
				}
			}
			if(parent is AccordionItem) {
				var itemInfo = AccordionItemTemplateInfo.Create(((AccordionItem)parent).ItemTemplate, ((AccordionItem)parent).ItemTemplateSelector);
				if(itemInfo != null)
					return itemInfo;
			}
			// The root template wins over implicit templates for any item whose parent supplied
			// nothing.
			if(rootItemTemplateInfo != null)
				return rootItemTemplateInfo;
			return GetImplicitTemplateInfo(item);
		}
		AccordionItemTemplateInfo GetImplicitTemplateInfo(object item) {
			var itemTemplate = DefaultTemplateSelector.Instance.SelectTemplate(item, accordion);
			// A null item gives null. Otherwise the result is info built from the default
			// selector's template, or null when no template was found.
			return item.With(x => AccordionItemTemplateInfo.Create(itemTemplate, null));
		}
	}

	class AccordionItemTemplateInfo {
		public readonly DataTemplate ItemTemplate;
		public readonly DataTemplateSelector ItemTemplateSelector;

		public static AccordionItemTemplateInfo Create(DataTemplate itemTemplate, DataTemplateSelector itemTemplateSelector) {
			if(itemTemplate != null || itemTemplateSelector != null)
				return new AccordionItemTemplateInfo(itemTemplate, itemTemplateSelector);
			return null;
		}
		AccordionItemTemplateInfo(DataTemplate itemTemplate, DataTemplateSelector itemTemplateSelector) {
			// Every instance holds at least one template source, so GetTemplate's final throw is
			// unreachable for instances built here.
			if(itemTemplate == null && itemTemplateSelector == null)
				throw new InvalidOperationException();
			this.ItemTemplate = itemTemplate;
			this.ItemTemplateSelector = itemTemplateSelector;
		}

		public HierarchicalDataTemplate GetTemplate(object item, DependencyObject container) {
			// ItemTemplate takes precedence. A plain DataTemplate there yields null without
			// consulting the selector.
			if(ItemTemplate != null)
				return ItemTemplate as HierarchicalDataTemplate;
			if(ItemTemplateSelector != null)
				return ItemTemplateSelector.SelectTemplate(item, container) as HierarchicalDataTemplate;
			throw new InvalidOperationException();
		}
	}
}
