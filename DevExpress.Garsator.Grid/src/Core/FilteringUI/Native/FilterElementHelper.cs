/*
 * Attached properties that pass a filter model, a filter element and a value item down the element
 * tree through property inheritance. When a FilterModel value reaches a FilterElement, it is
 * copied into that element's own FilterModel only if its type matches exactly.
 * ClearTextBlockMargin switches editor margins on TextBlocks between zero and the default.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors.Helpers;

namespace DevExpress.Garsator.Core.FilteringUI.Native {
	public static class FilterElementHelper {
		/// <summary>
		/// Because the property is inherited, setting it on one ancestor raises the change callback
		/// on each descendant whose effective value changes.
		/// </summary>
		public static readonly DependencyProperty FilterModelProperty =
		   DependencyProperty.RegisterAttached("FilterModel", typeof(FilterModelBase), typeof(FilterElementHelper),
			   new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnFilterModelPropertyChanged));
		public static readonly DependencyProperty FilterElementProperty =
		   DependencyProperty.RegisterAttached("FilterElement", typeof(FilterElement), typeof(FilterElementHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		public static readonly DependencyProperty ClearTextBlockMarginProperty = DependencyProperty.RegisterAttached(
			"ClearTextBlockMargin",
			typeof(bool),
			typeof(FilterElementHelper),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits, OnTextBlockMarginChanged)
		);
		static void OnFilterModelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			FilterElement filterElement = d as FilterElement;
			FilterModelBase value = (FilterModelBase)e.NewValue;
			// A model whose type differs from the element's FilterModelType is ignored, and the
			// element keeps its old model. A null model is always accepted and clears it.
			if(filterElement != null && IsSupportedFilterModel(filterElement, value))
				filterElement.FilterModel = value;
		}
		static void OnTextBlockMarginChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var textBlock = d as TextBlock;
			if(textBlock == null)
				return;
			// True writes an explicit all-zero margin. False clears the local value, so the editor
			// margin falls back to its default.
			if((bool)e.NewValue)
				EditorMarginHelper.SetMargin(textBlock, "0,0,0,0,0,0,0,0");
			else
				textBlock.ClearValue(EditorMarginHelper.MarginProperty);
		}
		static bool IsSupportedFilterModel(FilterElement filterElement, FilterModelBase filterModel) {
			// Only exact type equality counts, so a subclass of FilterModelType is rejected.
			return filterModel == null ? true : filterElement.FilterModelType == filterModel.GetType();
		}
		public static FilterModelBase GetFilterModel(DependencyObject obj) { return (FilterModelBase)obj.GetValue(FilterModelProperty); }
		public static void SetFilterModel(DependencyObject obj, FilterModelBase value) { obj.SetValue(FilterModelProperty, value); }
		public static FilterElement GetFilterElement(DependencyObject obj) { return (FilterElement)obj.GetValue(FilterElementProperty); }
		public static void SetFilterElement(DependencyObject obj, FilterElement value) { obj.SetValue(FilterElementProperty, value); }
		public static void SetClearTextBlockMargin(DependencyObject element, bool value) { element.SetValue(ClearTextBlockMarginProperty, value); }
		public static bool GetClearTextBlockMargin(DependencyObject element) { return (bool)element.GetValue(ClearTextBlockMarginProperty); }
		/// <summary>
		/// This property is also inherited, so nested templates can read the value item set on an
		/// outer element.
		/// </summary>
		public static readonly DependencyProperty ValueItemProperty =
			DependencyProperty.RegisterAttached("ValueItem", typeof(FilterModelValueItem), typeof(FilterElementHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
		public static FilterModelValueItem GetValueItem(DependencyObject element) { return (FilterModelValueItem)element.GetValue(ValueItemProperty); }
		public static void SetValueItem(DependencyObject element, FilterModelValueItem value) { element.SetValue(ValueItemProperty, value); }
	}
}
