/*
 * Keeps a printed header layout in step with its bands panel. While attached, each render size
 * change of the PrintBandsPanel invalidates the measure of HeaderItemsControl's panel. Its next
 * layout pass then runs after the bands panel has taken its new size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Data;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Grid.Printing;
using DevExpress.Garsator.Grid.Native;
using System.ComponentModel;
using DevExpress.Garsator.Editors;
namespace DevExpress.Garsator.Grid {
	[
	 System.ComponentModel.BrowsableAttribute(false)]
	public class PrintBandsPanelBehavior : Behavior<PrintBandsPanel> {
		/// <summary>
		/// Optional; when it or its Panel is null, size changes are ignored.
		/// </summary>
		public static readonly DependencyProperty HeaderItemsControlProperty =
			DependencyProperty.Register("HeaderItemsControl", typeof(PrintingHeaderItemsControl), typeof(PrintBandsPanelBehavior), new PropertyMetadata(null));
		public PrintingHeaderItemsControl HeaderItemsControl {
			get { return (PrintingHeaderItemsControl)GetValue(HeaderItemsControlProperty); }
			set { SetValue(HeaderItemsControlProperty, value); }
		}
		protected override void OnAttached() {
			base.OnAttached();
			this.AssociatedObject.RenderSizeChanged += AssociatedObject_RenderSizeChanged;
		}
		private void AssociatedObject_RenderSizeChanged(object sender, SizeChangedInfoEventArgs e) {
			if (HeaderItemsControl != null && HeaderItemsControl.Panel != null)
				HeaderItemsControl.Panel.InvalidateMeasure();
		}
		/// <summary>
		/// Unsubscribing here stops a detached behavior from still invalidating the header panel
		/// when the bands panel resizes.
		/// </summary>
		protected override void OnDetaching() {
			base.OnDetaching();
			this.AssociatedObject.RenderSizeChanged -= AssociatedObject_RenderSizeChanged;
		}
	}
}
