// Stand-in for the control suite's auto-suggest editor style settings (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors {
	public class AutoSuggestEditStyleSettings {
		public virtual void ApplyToEdit(BaseEdit editor) { }
	}
}
