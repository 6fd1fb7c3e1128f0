/*
 * Content controls that host edit forms. EditFormContainer registers a ShowMode property that
 * defaults to InlineHideRow and uses its own type as its default style key, while
 * PopupEditFormContainer adds nothing to ContentControl.
 */
using DevExpress.Mvvm.UI.Native;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
	public class PopupEditFormContainer : ContentControl {
	}
	public class EditFormContainer : ContentControl {
		public static readonly DependencyProperty ShowModeProperty;
		public EditFormShowMode ShowMode {
			get { return (EditFormShowMode)GetValue(ShowModeProperty); }
			set { SetValue(ShowModeProperty, value); }
		}
		static EditFormContainer() {
			ShowModeProperty = DependencyProperty.Register("ShowMode", typeof(EditFormShowMode), typeof(EditFormContainer), new PropertyMetadata(EditFormShowMode.InlineHideRow));
			Type ownerType = typeof(EditFormContainer);
			DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
		}
	}
}
