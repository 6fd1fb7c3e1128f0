// Stand-in for the control suite's render chrome element (absent framework).
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Core.Native {
	public class Chrome : FrameworkElement {
		public object Content { get; set; }
		public DataTemplate ContentTemplate { get; set; }
		public DataTemplateSelector ContentTemplateSelector { get; set; }
		public RenderTemplate RenderTemplate { get; set; }
		protected bool EnableContentPresenterLogic { get; set; }
		protected INamescope Namescope { get; }
		protected virtual void OnContentChanged(object oldContent, object newContent) { }
		protected virtual void OnContentTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate) { }
		protected virtual void OnContentTemplateSelectorChanged(DataTemplateSelector oldContentTemplateSelector, DataTemplateSelector newContentTemplateSelector) { }
		protected virtual void ReleaseContext(FrameworkRenderElementContext context) { }
		protected virtual FrameworkRenderElementContext InitializeContext() { return default; }
	}
}
