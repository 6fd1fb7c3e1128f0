// Stand-in for the control suite's floating window container (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
	public class FloatingContainer : ContentControl {
	}
}
