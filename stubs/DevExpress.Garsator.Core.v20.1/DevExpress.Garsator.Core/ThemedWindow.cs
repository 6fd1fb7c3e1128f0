// Stand-in for the control suite's themed window (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core {
	public class ThemedWindow : Window {
	}
}
