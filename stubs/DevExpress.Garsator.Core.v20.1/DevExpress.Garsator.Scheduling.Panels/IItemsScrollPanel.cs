// Stand-in for the scheduler's items scroll panel contract, which the part's sources lack (absent framework).
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsScrollPanel {
		IList ItemsSource { get; set; }
		Style ItemStyle { get; set; }
		DataTemplate ItemContentTemplate { get; set; }
		DataTemplateSelector ItemContentTemplateSelector { get; set; }
		void InvalidateMeasureInternal();
	}
}
