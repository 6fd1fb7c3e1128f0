// Stand-in for the control suite's adorned drop marker displayer (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Core.DragDrop.Native {
	public class AdornedMarkerDisplayer {
		public AdornedMarkerDisplayer(DropMarkerData data, Func<DataTemplate> getTemplate) { }
		public void Show(UIElement element) { }
		public void Hide() { }
	}
}
