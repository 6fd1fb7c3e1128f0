// Stand-in for the control suite's bytes-to-image-source converter (absent framework).
using System;
using System.Globalization;

namespace DevExpress.Garsator.Editors {
	public class BytesToImageSourceConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) { return default; }
	}
}
