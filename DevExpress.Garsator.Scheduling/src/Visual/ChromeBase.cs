/*
 * Connects a render-tree chrome to a real ContentPresenter that it finds by the name
 * PART_ContentPresenter when its render context is initialized. Content, ContentTemplate and
 * ContentTemplateSelector are copied into that presenter. The presenter context is cached between
 * InitializeContext and ReleaseContext. While no context exists, the copy steps do nothing, and
 * the current values are pushed again by Setup when the next context is created.
 * StaticRenderTemplate is a dependency property whose changes are forwarded into the inherited
 * RenderTemplate.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class ChromeBase : Chrome {
		public static readonly DependencyProperty StaticRenderTemplateProperty;

		private const string PART_ContentPresenter = "PART_ContentPresenter";

		public RenderTemplate StaticRenderTemplate {
			get { return (RenderTemplate)GetValue(StaticRenderTemplateProperty); }
			set { SetValue(StaticRenderTemplateProperty, value); }
		}

		static ChromeBase() {
			DependencyPropertyRegistrator<ChromeBase>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.StaticRenderTemplate, out StaticRenderTemplateProperty,
					defaultValue: null,
					propertyChangedHandler: (x, oldValue, newValue) => {
						// Forwarding is one-way: each new StaticRenderTemplate value overwrites
						// RenderTemplate, but setting RenderTemplate directly does not update
						// StaticRenderTemplate.
						x.RenderTemplate = newValue;
					});
		}

		public ChromeBase() {
			// The base class's content-presenter handling is switched off here. Content instead
			// reaches PART_ContentPresenter through SetupContentPresenter.
			EnableContentPresenterLogic = false;
		}

		protected ContentPresenter ContentPresenter {
			// Null while no render context is held, for example before InitializeContext or after
			// ReleaseContext.
			get { return ContentPresenterContext.With(x => (ContentPresenter)x.Control); }
		}
		private RenderRealContentPresenterContext ContentPresenterContext { get; set; }

		/// <summary>
		/// Goes through the virtual Setup rather than SetupContentPresenter, so steps added by
		/// subclasses also run on content changes.
		/// </summary>
		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);
			Setup();
		}
		protected override void OnContentTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate) {
			base.OnContentTemplateChanged(oldContentTemplate, newContentTemplate);
			SetupContentPresenter();
		}
		protected override void OnContentTemplateSelectorChanged(DataTemplateSelector oldContentTemplateSelector, DataTemplateSelector newContentTemplateSelector) {
			base.OnContentTemplateSelectorChanged(oldContentTemplateSelector, newContentTemplateSelector);
			SetupContentPresenter();
		}

		protected override void ReleaseContext(FrameworkRenderElementContext context) {
			base.ReleaseContext(context);
			// Dropping the cached context turns later Setup calls into no-ops until
			// InitializeContext finds the presenter again.
			ContentPresenterContext = null;
		}
		protected override FrameworkRenderElementContext InitializeContext() {
			FrameworkRenderElementContext context = base.InitializeContext();
			// A missing element gives null here. An element of another type makes the cast throw.
			ContentPresenterContext = (RenderRealContentPresenterContext)Namescope.GetElement(PART_ContentPresenter);
			// Runs after the presenter is cached, so values set while no context existed are
			// applied now.
			Setup();
			return context;
		}

		/// <summary>
		/// Subclasses override this to add work. It runs on each content change and each context
		/// initialization.
		/// </summary>
		protected virtual void Setup() {
			SetupContentPresenter();
		}
		
		private void SetupContentPresenter() {
			ContentPresenter.Do(x => {
				x.Content = Content;
				x.ContentTemplate = ContentTemplate;
				x.ContentTemplateSelector = ContentTemplateSelector;
			});
		}
	}
}
