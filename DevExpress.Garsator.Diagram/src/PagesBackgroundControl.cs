/*
 * Computes the view data a template needs to draw diagram page backgrounds, exposing it as
 * read-only dependency properties. The outputs are a translation for items, background settings
 * from margin and scale, and a list of page descriptions taken from the attached DiagramControl.
 * Each input's change callback recalculates only the outputs that depend on it, and a render-size
 * change recalculates background and pages. Outputs are replaced with new objects rather than
 * mutated, so bindings see a new value each time.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram.Native;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Garsator.Diagram {
	public class PagesBackgroundControl : Control<PagesBackgroundControl> {
		public static readonly DependencyProperty ZoomFactorProperty;
		public static readonly DependencyProperty ItemsOffsetProperty;
		public static readonly DependencyProperty BackgroundTemplateProperty;
		public static readonly DependencyProperty PageBackgroundTemplateProperty;
		public static readonly DependencyProperty PageBackgroundTemplateSelectorProperty;
		public static readonly DependencyProperty DiagramProperty;
		public static readonly DependencyProperty PageMarginProperty;
		public static readonly DependencyProperty ScaleProperty;
		public static readonly DependencyProperty BackgroundInfoProperty;
		static readonly DependencyPropertyKey BackgroundInfoPropertyKey;
		public static readonly DependencyProperty PagesInfoProperty;
		static readonly DependencyPropertyKey PagesInfoPropertyKey;
		public static readonly DependencyProperty ItemsTransformProperty;
		static readonly DependencyPropertyKey ItemsTransformPropertyKey;

		/// <summary>
		/// Change callbacks are wired only for ZoomFactor, ItemsOffset, PageMargin and Scale; the
		/// templates and Diagram are stored without triggering recalculation. The three output
		/// properties are read-only and are set only through their keys.
		/// </summary>
		static PagesBackgroundControl() {
			DependencyPropertyRegistrator<PagesBackgroundControl>.New()
				.Register(d => d.ZoomFactor, out ZoomFactorProperty, 0.0, (s, e) => s.OnZoomFactorChanged((double)e.OldValue))
				.Register(d => d.ItemsOffset, out ItemsOffsetProperty, new Point(), (s, e) => s.OnItemsOffsetChanged((Point)e.OldValue))
				.Register(d => d.BackgroundTemplate, out BackgroundTemplateProperty)
				.Register(d => d.PageBackgroundTemplate, out PageBackgroundTemplateProperty)
				.Register(d => d.PageBackgroundTemplateSelector, out PageBackgroundTemplateSelectorProperty)
				.Register(d => d.Diagram, out DiagramProperty)
				.Register(d => d.PageMargin, out PageMarginProperty, new Thickness(), (s, e) => s.OnPageMarginChanged((Thickness)e.OldValue))
				.Register(d => d.Scale, out ScaleProperty, 1.0, (s, e) => s.OnPrintScaleChanged((double)e.OldValue))
				.RegisterReadOnly(d => d.BackgroundInfo, out BackgroundInfoPropertyKey, out BackgroundInfoProperty)
				.RegisterReadOnly(d => d.PagesInfo, out PagesInfoPropertyKey, out PagesInfoProperty)
				.RegisterReadOnly(d => d.ItemsTransform, out ItemsTransformPropertyKey, out ItemsTransformProperty);
		}
		/// <summary>
		/// Zoom affects only the items translation, not the background or page data.
		/// </summary>
		void OnZoomFactorChanged(double oldValue) {
			UpdateItemsTransform();
		}
		void OnItemsOffsetChanged(Point oldValue) {
			UpdateItemsTransform();
			UpdatePagesInfo();
		}
		void OnPageMarginChanged(Thickness thickness) {
			UpdateBackgroundInfo();
			UpdatePagesInfo();
		}
		void OnPrintScaleChanged(double oldValue) {
			UpdateBackgroundInfo();
			UpdatePagesInfo();
		}
		/// <summary>
		/// Page layout depends on the control's size, so background and pages are rebuilt after the
		/// base resize handling.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);
			UpdateBackgroundInfo();
			UpdatePagesInfo();
		}
		/// <summary>
		/// The offset is divided by the zoom before it is negated. For example, ItemsOffset (200,
		/// 100) at ZoomFactor 2 gives TranslateTransform(-100, -50). ZoomFactor has to be non-zero,
		/// because its registered default of 0 makes the division infinite.
		/// </summary>
		internal void UpdateItemsTransform() {
			var offset = ItemsOffset.ScalePoint(1 / ZoomFactor);
			ItemsTransform = new TranslateTransform(-offset.X, -offset.Y);
		}
		internal void UpdateBackgroundInfo() {
			BackgroundInfo = new BackgroundInfo(PageMargin, Scale);
		}
		/// <summary>
		/// With no Diagram the list is set to null. Otherwise pages come from the controller's
		/// ActualPageBounds at the current Scale, and each is mapped to a PageInfo with its margin
		/// converted to a platform Thickness. Index is read through Value, so every page needs an
		/// index. The array is copied into a fresh ObservableCollection and wrapped read-only.
		/// </summary>
		internal void UpdatePagesInfo() {
			if(Diagram == null) {
				PagesInfo = null;
				return;
			}
			PagesInfo = new ReadOnlyObservableCollection<PageInfo>(new ObservableCollection<PageInfo>(DiagramBackgroundPageUtils.CreateBackgroundPagesInfo(Diagram, Diagram.Controller.ActualPageBounds, Scale).Pages.Select(p => new PageInfo(p.Bounds, p.OriginMargin.ToPlatformThickness(), p.Index.Value, p.Scale)).ToArray()));
		}

		public double ZoomFactor {
			get { return (double)GetValue(ZoomFactorProperty); }
			set { SetValue(ZoomFactorProperty, value); }
		}
		public Point ItemsOffset {
			get { return (Point)GetValue(ItemsOffsetProperty); }
			set { SetValue(ItemsOffsetProperty, value); }
		}
		public DataTemplate BackgroundTemplate {
			get { return (DataTemplate)GetValue(BackgroundTemplateProperty); }
			set { SetValue(BackgroundTemplateProperty, value); }
		}
		public DataTemplate PageBackgroundTemplate {
			get { return (DataTemplate)GetValue(PageBackgroundTemplateProperty); }
			set { SetValue(PageBackgroundTemplateProperty, value); }
		}
		public DataTemplateSelector PageBackgroundTemplateSelector {
			get { return (DataTemplateSelector)GetValue(PageBackgroundTemplateSelectorProperty); }
			set { SetValue(PageBackgroundTemplateSelectorProperty, value); }
		}
		public DiagramControl Diagram {
			get { return (DiagramControl)GetValue(DiagramProperty); }
			set { SetValue(DiagramProperty, value); }
		}
		public Thickness PageMargin {
			get { return (Thickness)GetValue(PageMarginProperty); }
			set { SetValue(PageMarginProperty, value); }
		}
		public double Scale {
			get { return (double)GetValue(ScaleProperty); }
			set { SetValue(ScaleProperty, value); }
		}
		public BackgroundInfo BackgroundInfo {
			get { return (BackgroundInfo)GetValue(BackgroundInfoProperty); }
			private set { SetValue(BackgroundInfoPropertyKey, value); }
		}
		/// <summary>
		/// Null when Diagram is null; otherwise a read-only snapshot that is rebuilt on every
		/// update.
		/// </summary>
		public IEnumerable<PageInfo> PagesInfo {
			get { return (IEnumerable<PageInfo>)GetValue(PagesInfoProperty); }
			private set { SetValue(PagesInfoPropertyKey, value); }
		}
		public Transform ItemsTransform {
			get { return (Transform)GetValue(ItemsTransformProperty); }
			private set { SetValue(ItemsTransformPropertyKey, value); }
		}
	}
}
