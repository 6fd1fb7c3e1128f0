/*
 * Exposes a read-only Column dependency property on a plain dependency object, so bindings can
 * read the column while only code inside this assembly can assign it.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Data;
using DevExpress.Data;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
	public class BandData : DependencyObject {
		static readonly DependencyPropertyKey ColumnPropertyKey;
		public static readonly DependencyProperty ColumnProperty;
		static BandData() {
			// Registered through a key with a null default; the public ColumnProperty is only the
			// key's read-only view.
			ColumnPropertyKey = DependencyPropertyManager.RegisterReadOnly("Column", typeof(BaseColumn), typeof(BandData), new PropertyMetadata(null));
			ColumnProperty = ColumnPropertyKey.DependencyProperty;
		}
		[Description("")]
		public BaseColumn Column {
			get { return (BaseColumn)GetValue(ColumnProperty); } 
			internal set { SetValue(ColumnPropertyKey, value); }
		}
	}
}
