/*
 * Defines the resource item bound to a data source, and a shared, read-only placeholder for "no
 * resource". ResourceItem mirrors its source object through two binders. Bind creates a main
 * binder and a custom-field binder and wires each mapped property, including Visible and Group,
 * while target updates are suppressed. UnBind disposes both binders and clears the custom fields.
 * Color, Brush and BrushName go through a color helper that writes the fields with notifications.
 * The placeholder is created lazily and fills its properties in its constructor. Only after that
 * does it subscribe a handler that throws on any later property change.
 */
using System;
using System.ComponentModel;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Diagnostics;

namespace DevExpress.Garsator.Scheduling {
	public static class ResourceItemEmpty {
		private static ResourceItem empty;
		public static EmptyResourceId Id { get { return EmptyResourceId.Id; } }
		/// <summary>
		/// Created on the first access and reused for every later read.
		/// </summary>
		public static ResourceItem Resource { get { return empty ?? (empty = new ResourceItemEmptyImpl()); } }
		class ResourceItemEmptyImpl : ResourceItem {
			public ResourceItemEmptyImpl()
				: base(false) {
				this.index = -1;
				Id = Scheduling.ResourceItemEmpty.Id;
				Caption = Common.SchedulerLocalizer.GetString(Common.SchedulerStringId.Caption_EmptyResource);
				Color = System.Windows.Media.Colors.White;
				Brush = Brushes.White;
				// Subscribed last so the assignments above do not trigger it. Any property change
				// notification after construction, including one from a binding, raises
				// InvalidOperationException.
				PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyChanged);
			}
			void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
				throw new InvalidOperationException("Cannot change properties of EmptyResourceItem");
			}
		}
	}
	public class ResourceItem : SourceObjectContainer {
		private Mvvm.Native.IDataBinder<ResourceItem> binder;
		private Mvvm.Native.IDataBinder<ExpandoDictionaryObject> customFieldsBinder;
		private string caption;
		private Color color;
		private Brush brush;
		private string brushName;
		private object group;
		/// <summary>
		/// Resources start visible; once bound, a mapped Visible field supplies the value instead.
		/// </summary>
		private bool visible = true;
		internal ResourceMappings Mappings {
			get { return (ResourceMappings)base.Mappings; }
		}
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
			this.binder = Mvvm.Native.DataBinder.New<ResourceItem>(this, SourceObject, false, false);
			binder.SuppressTargetUpdates();
			this.customFieldsBinder = Mvvm.Native.DataBinder.New<ExpandoDictionaryObject>(this.CustomFields, SourceObject, false, false);
			if(this.Mappings.Id != null) {
				Internal.MappingsHelper.BindObject<ResourceItem>(this, this.binder, "Id", x => x.Mappings.Id, x => x.Id, (x, v) => x.Id = v );
			}
			if(this.Mappings.Caption != null) {
				Internal.MappingsHelper.BindString<ResourceItem>(this, this.binder, "Caption", x => x.Mappings.Caption, x => x.Caption, (x, v) => x.Caption = v );
			}
			if(this.Mappings.Color != null) {
				Internal.MappingsHelper.BindColor<ResourceItem>(this, this.binder, "Color", Mappings.ColorSavingType, x => x.Mappings.Color, x => x.Color, (x, v) => x.Color = v );
			}
			if(this.Mappings.Brush != null) {
				Internal.MappingsHelper.BindBrush<ResourceItem>(this, this.binder, "Brush", Mappings.BrushSavingType, x => x.Mappings.Brush, x => x.Brush, (x, v) => x.Brush = v );
			}
			if(this.Mappings.BrushName != null) {
				Internal.MappingsHelper.BindString<ResourceItem>(this, this.binder, "BrushName", x => x.Mappings.BrushName, x => x.BrushName, (x, v) => x.BrushName = v );
			}
			if(this.Mappings.Visible != null) {
				// Visible uses a boolean binding. Group uses an untyped object binding, the same
				// kind as Id.
				Internal.MappingsHelper.BindBoolean<ResourceItem>(this, this.binder, "Visible", x => x.Mappings.Visible, x => x.Visible, (x, v) => x.Visible = v );
			}
			if(this.Mappings.Group != null) {
				Internal.MappingsHelper.BindObject<ResourceItem>(this, this.binder, "Group", x => x.Mappings.Group, x => x.Group, (x, v) => x.Group = v );
			}
			Internal.MappingsHelper.BindCustomFields(this, this.customFieldsBinder, Mappings);
			this.binder.RestoreTargetUpdates();
		}
		/// <summary>
		/// Public construction always passes true; only the protected overload lets a subclass such
		/// as the placeholder skip custom-field initialization.
		/// </summary>
		public ResourceItem() : this(true){
		}
		protected ResourceItem(bool initCustomFields)
			: base(initCustomFields) {
				// Same wiring as for labels: setters that notify on each of the three fields, plus
				// getters for the current color and brush name.
				ColorHelper = new Internal.ItemColorHelper(x => SetProperty(ref color, x, "Color"), x => SetProperty(ref brush, x, "Brush"), x => SetProperty(ref brushName, x, "BrushName"), () => color, () => brushName);
		}
		public string Caption {
			get { return this.caption; }
			set { SetProperty(ref this.caption, value, "Caption"); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Color Color {
			get { return color; }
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
		public bool Visible {
			get { return visible; }
			set { SetProperty(ref visible, value, "Visible"); }
		}
		public object Group {
			get { return group; }
			set { SetProperty(ref group, value, "Group"); }
		}
		internal Internal.ItemColorHelper ColorHelper { get; private set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ResourceBrushSchema BrushSchema { get { return ColorHelper.BrushSchema; } }
	}
}
