/*
 * New-item grid row that selects its own default style and reports a fixed row handle, which the
 * base constructor stores.
 */
using DevExpress.Garsator.Core;
using System;

namespace DevExpress.Garsator.Grid {
	public class NewItemRowControl : AdditionalRowContainerControl {
		static NewItemRowControl() {
			Type ownerType = typeof(NewItemRowControl);
			DefaultStyleKeyProperty.OverrideMetadata(ownerType, new System.Windows.FrameworkPropertyMetadata(ownerType));
		}
		protected internal override int RowHandle { get { return -2147483647; } }
	}
}
