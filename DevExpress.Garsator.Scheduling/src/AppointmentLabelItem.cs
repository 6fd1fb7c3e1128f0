/*
 * Wraps one appointment label as a bindable item that can mirror a data-source object through
 * mappings. When a source object is attached, Bind creates two binders, one for the item's own
 * properties and one for its custom fields, and wires up only the properties whose mapping is set
 * before resuming target updates. UnBind disposes both binders and empties the custom fields.
 * Color, Brush and BrushName are routed through a shared color helper, which writes the backing
 * fields through SetProperty callbacks so change notifications still fire.
 */
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Interop;
using DevExpress.Data;
using DevExpress.Data.Helpers;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentLabelItem : SourceObjectContainer {
		private Mvvm.Native.IDataBinder<AppointmentLabelItem> binder;
		private Mvvm.Native.IDataBinder<ExpandoDictionaryObject> customFieldsBinder;
		private string caption;
		private Color color;
		private System.Windows.Media.Brush brush;
		private string brushName;
		/// <summary>
		/// Shared fallback label with a white brush. The object initializer runs after the
		/// constructor, so ColorHelper already exists when the Brush setter uses it.
		/// </summary>
		private static readonly AppointmentLabelItem _default = new AppointmentLabelItem() { Brush = Brushes.White };
		internal static AppointmentLabelItem Default { get { return _default; } }
		internal AppointmentLabelMappings Mappings {
			get { return (AppointmentLabelMappings)base.Mappings; }
		}
		/// <summary>
		/// The custom-field binder is disposed before the main binder. Each field is set to null,
		/// so a repeated call only clears CustomFields again.
		/// </summary>
		protected override void UnBind() {
			if(this.customFieldsBinder != null) {
				this.customFieldsBinder.Dispose();
				this.customFieldsBinder = null;
			}
			if(this.binder != null) {
				this.binder.Dispose();
				this.binder = null;
			}
			CustomFields.Clear();
		}
		protected override void Bind() {
			this.binder = Mvvm.Native.DataBinder.New<AppointmentLabelItem>(this, SourceObject, false, false);
			// Target updates stay suppressed while the individual bindings are added below, and
			// are restored as the last step of Bind.
			binder.SuppressTargetUpdates();
			this.customFieldsBinder = Mvvm.Native.DataBinder.New<ExpandoDictionaryObject>(this.CustomFields, SourceObject, false, false);
			// A property is bound only when its mapping is non-null; an unmapped property keeps
			// whatever value the item already holds.
			if(this.Mappings.Id != null) {
				Internal.MappingsHelper.BindObject<AppointmentLabelItem>(this, this.binder, "Id", x => x.Mappings.Id, x => x.Id, (x, v) => x.Id = v );
			}
			if(this.Mappings.Caption != null) {
				Internal.MappingsHelper.BindString<AppointmentLabelItem>(this, this.binder, "Caption", x => x.Mappings.Caption, x => x.Caption, (x, v) => x.Caption = v );
			}
			if(this.Mappings.Color != null) {
				Internal.MappingsHelper.BindColor<AppointmentLabelItem>(this, this.binder, "Color", Mappings.ColorSavingType, x => x.Mappings.Color, x => x.Color, (x, v) => x.Color = v );
			}
			if(this.Mappings.Brush != null) {
				Internal.MappingsHelper.BindBrush<AppointmentLabelItem>(this, this.binder, "Brush", Mappings.BrushSavingType, x => x.Mappings.Brush, x => x.Brush, (x, v) => x.Brush = v );
			}
			if(this.Mappings.BrushName != null) {
				Internal.MappingsHelper.BindString<AppointmentLabelItem>(this, this.binder, "BrushName", x => x.Mappings.BrushName, x => x.BrushName, (x, v) => x.BrushName = v );
			}
			Internal.MappingsHelper.BindCustomFields(this, this.customFieldsBinder, Mappings);
			this.binder.RestoreTargetUpdates();
		}
		public AppointmentLabelItem()
			: base(true) {
				// The helper gets setters that write each backing field with change notification,
				// plus getters for the current color and brush name, so it can update any of the
				// three properties.
				ColorHelper = new Internal.ItemColorHelper(x => SetProperty(ref color, x, "Color"), x => SetProperty(ref brush, x, "Brush"), x => SetProperty(ref brushName, x, "BrushName"), () => color, () => brushName);
		}
		public string Caption {
			get { return this.caption; }
			set { SetProperty(ref this.caption, value, "Caption"); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Color Color {
			get { return color; }
			// Goes through ColorHelper instead of setting the field directly, so the helper
			// decides which color-related fields change.
			set { ColorHelper.SetColor(value, true); }
		}
		public Brush Brush {
			get { return brush; }
			set { ColorHelper.SetBrush(value, true); }
		}
		public string BrushName {
			get { return brushName; }
			set { ColorHelper.SetBrushName(value); }
		}
		internal Internal.ItemColorHelper ColorHelper { get; private set; }
	}
}
