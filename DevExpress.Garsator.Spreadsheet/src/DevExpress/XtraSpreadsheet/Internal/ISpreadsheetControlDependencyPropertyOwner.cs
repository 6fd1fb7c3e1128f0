/*
 * Exposes a WPF DependencyProperty from whatever object implements this interface.
 */
using System.Windows;

namespace DevExpress.XtraSpreadsheet.Internal {
	public interface ISpreadsheetControlDependencyPropertyOwner {
		DependencyProperty DependencyProperty { get; }
	}
}
