// Stand-in for the control suite's editor settings wrapper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Settings {
	public class EditSettingsInfo {
		public static EditSettingsInfo CreateUserDefined(BaseEditSettings editSettings) { return default; }
	}
}
