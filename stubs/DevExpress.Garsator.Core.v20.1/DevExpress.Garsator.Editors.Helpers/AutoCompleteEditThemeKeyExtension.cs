// Stand-in for the control suite's auto-complete editor theme key (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Helpers {
	public class AutoCompleteEditThemeKeyExtension : ResourceKey {
		public DevExpress.Garsator.Grid.Themes.AutoCompleteEditGridThemeKeys ResourceKey { get; set; }
		public string ThemeName { get; set; }
		public override System.Reflection.Assembly Assembly { get { return default; } }
	}
}
