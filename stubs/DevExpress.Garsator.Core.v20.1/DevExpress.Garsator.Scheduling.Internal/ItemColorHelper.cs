// Stand-in for the scheduler's item color helper, which the part's sources lack (absent framework).
using System;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Internal {

	public class ItemColorHelper {
		public ItemColorHelper(Action<Color> setColor, Action<Brush> setBrush, Action<string> setBrushName, Func<Color> getColor, Func<string> getBrushName) { }
		public void SetColor(Color color, bool a) { }
		public void SetBrush(Brush brush, bool a) { }
		public void SetBrushName(string brushName) { }
	}
}
