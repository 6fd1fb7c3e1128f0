/*
 * Supplies named brushes and per-cell brush sets for scheduler drawing. BrushSet looks a name up
 * in its own collection, whose keyed index is kept in step with the list on every insert, remove,
 * replace and clear, and otherwise asks its BasedOn set. CompositeBrushSet layers a custom set
 * over a base one. ResourceBrushSchema holds explicit light and dark CellBrushSchema values and,
 * when only BaseColor is given, derives both by scaling a palette color with fixed factors,
 * recomputing them whenever the palette-change event fires. CellBrushSchema can derive its own
 * three brushes from BaseColor the same way, but then freezes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Themes;

namespace DevExpress.Garsator.Scheduling {
	public interface IBrushSet {
		Brush GetBrush(string name);
	}
	/// <summary>
	/// Pairs a lookup name with a brush; ContentProperty lets XAML element content set Brush
	/// directly.
	/// </summary>
	[ContentProperty("Brush")]
	public class BrushInfo {
		Brush brush;
		public string Name { get; set; }
		public Brush Brush {
			get { return brush; }
			// Freezes every assigned brush so it can be shared across threads and lookups; a brush
			// that cannot be frozen makes Freeze throw, and a null is stored without freezing.
			set {
				brush = value;
				value?.Freeze();
			}
		}
		public BrushInfo() { }
		public BrushInfo(string name, Brush brush) {
			this.Name = name;
			this.Brush = brush;
		}
	}
	[ContentProperty("Brushes")]
	public class BrushSet : IBrushSet {
		public BrushInfoCollection Brushes { get; } = new BrushInfoCollection();
		/// <summary>
		/// Same lookup as GetBrush, so a missing name yields null or whatever BasedOn returns.
		/// </summary>
		public Brush this[string name] { get { return GetBrush(name); } }
		public IBrushSet BasedOn { get; set; }
		public BrushSet() { }
		public BrushSet(IList<BrushInfo> list) {
			foreach(var info in list)
				Brushes.Add(info);
		}
		/// <summary>
		/// Own entries win over BasedOn, and an entry found here returns its brush even when that
		/// brush is null, without falling back. A name found nowhere in the chain returns null. A
		/// null name makes TryGetValue throw ArgumentNullException.
		/// </summary>
		public Brush GetBrush(string name) {
			BrushInfo info;
			if(Brushes.Dictionary.TryGetValue(name, out info))
				return info.Brush;
			return BasedOn?.GetBrush(name);
		}
		/// <summary>
		/// Mirrors its items in Dictionary by Name so lookups avoid a list scan; every mutation
		/// goes through these overrides, so the two stay in step.
		/// </summary>
		public class BrushInfoCollection : Collection<BrushInfo> {
			public Dictionary<string, BrushInfo> Dictionary { get; } = new Dictionary<string, BrushInfo>();
			protected override void InsertItem(int index, BrushInfo item) {
				// Dictionary.Add runs before the list insert, so a duplicate or null name throws
				// and leaves the list unchanged.
				Dictionary.Add(item.Name, item);
				base.InsertItem(index, item);
			}
			protected override void RemoveItem(int index) {
				// Reads the outgoing item's name before base removes it from the list.
				Dictionary.Remove(this[index].Name);
				base.RemoveItem(index);
			}
			protected override void SetItem(int index, BrushInfo item) {
				Dictionary[this[index].Name] = item;
				base.SetItem(index, item);
			}
			protected override void ClearItems() {
				Dictionary.Clear();
				base.ClearItems();
			}
		}
	}
	/// <summary>
	/// Two-layer lookup: customSet is asked first, and baseSet answers when customSet is null or
	/// returns null for the name. If both sets are null, the result is null.
	/// </summary>
	class CompositeBrushSet : IBrushSet {
		readonly IBrushSet baseSet, customSet;
		public CompositeBrushSet(IBrushSet baseSet, IBrushSet customSet) {
			this.baseSet = baseSet;
			this.customSet = customSet;
		}
		public Brush GetBrush(string name) {
			return customSet?.GetBrush(name) ?? baseSet?.GetBrush(name);
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class LabelColorCollection : ColorCollection {}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ColorCollection : List<Color> {
		public ColorCollection() { }
		public ColorCollection(int capacity) : base(capacity) { }
		public ColorCollection(IEnumerable<Color> collection) : base(collection) { }
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ResourceBrushSchemaCollection : FreezableCollection<ResourceBrushSchema> {
		protected override Freezable CreateInstanceCore() {
			return new ResourceBrushSchemaCollection();
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ResourceBrushSchema : Freezable {
		/// <summary>
		/// Scale factors applied to the palette color. A factor of 1.0 leaves the light-cell
		/// background at the palette color, while the dark cell's dark border, for example, is
		/// scaled by 0.51. Both schema classes read these values.
		/// </summary>
		internal static class CellTransform {
			public static float DarkCell { get { return 0.88f; } }
			public static float DarkCell_LightBorder { get { return 0.75f; } }
			public static float DarkCell_DarkBorder { get { return 0.51f; } }
			public static float LightCell { get { return 1.0f; } }
			public static float LightCell_LightBorder { get { return 0.84f; } }
			public static float LightCell_DarkBorder { get { return 0.6f; } }
		}
		static ResourceBrushSchema empty;
		/// <summary>
		/// Created on first read with a white base color, then reused by later reads.
		/// </summary>
		public static ResourceBrushSchema Empty { get { return empty ?? (empty = new ResourceBrushSchema(Colors.White)); } }
		public static readonly DependencyProperty BaseColorProperty;
		public static readonly DependencyProperty LightCellProperty;
		public static readonly DependencyProperty DarkCellProperty;
		/// <summary>
		/// Dispatcher of the thread that built the instance; palette notifications are queued onto
		/// it before recomputing.
		/// </summary>
		Dispatcher dispatcher;
		static ResourceBrushSchema() {
			var dProps = DependencyPropertyRegistrator<ResourceBrushSchema>.New();
			// Only BaseColor has a change callback; LightCell and DarkCell are stored as given and
			// read by the Get...BrushSchema methods.
			dProps.Register(x => x.BaseColor, out BaseColorProperty, default(Color?), (x, oldValue, newValue) => { x.OnBaseColorChanged(oldValue, newValue); });
			dProps.Register(x => x.LightCell, out LightCellProperty, (CellBrushSchema)null);
			dProps.Register(x => x.DarkCell, out DarkCellProperty, (CellBrushSchema)null);
		}
		public ResourceBrushSchema() : this((Color?)null) {}
		public ResourceBrushSchema(Color? baseColor) {
			dispatcher = Dispatcher.CurrentDispatcher;
			// The change callback runs here only when the value differs from the default null, so
			// the derived cells exist right after construction.
			BaseColor = baseColor;
			// Subscribes through a handler wrapper that holds this instance as owner, along with a
			// lambda that detaches it from PaletteChanged. Each notification queues a recompute
			// with the unchanged BaseColor through BeginInvoke, so it runs asynchronously on the
			// creating thread.
			BlendHelper2.PaletteChanged += new DevExpress.Data.Utils.WeakEventHandler<ResourceBrushSchema, EventArgs, EventHandler>(
				this,
				(owner, sender, args) => owner.dispatcher.BeginInvoke(new Action(() => owner.OnBaseColorChanged(owner.BaseColor, owner.BaseColor))), (wh, o) => DevExpress.Garsator.Core.BlendHelper2.PaletteChanged -= wh.Handler, wh => wh.OnEvent).Handler;
		}
		public Color? BaseColor {
			get { return (Color?)GetValue(BaseColorProperty); }
			set { SetValue(BaseColorProperty, value); }
		}
		public CellBrushSchema LightCell {
			get { return (CellBrushSchema)GetValue(LightCellProperty); }
			set { SetValue(LightCellProperty, value); }
		}
		public CellBrushSchema DarkCell {
			get { return (CellBrushSchema)GetValue(DarkCellProperty); }
			set { SetValue(DarkCellProperty, value); }
		}
		/// <summary>
		/// Derived schemas cached by OnBaseColorChanged; plain CLR properties that are null while
		/// BaseColor is null.
		/// </summary>
		CellBrushSchema BaseColorLightCell { get; set; }
		CellBrushSchema BaseColorDarkCell { get; set; }
		/// <summary>
		/// Precedence: explicit LightCell, then the BaseColor-derived schema, then a new empty
		/// schema whose brushes are all null. That last case yields a fresh instance on each call.
		/// </summary>
		internal CellBrushSchema GetLightCellBrushSchema() {
			if(LightCell != null)
				return LightCell;
			if(BaseColorLightCell != null)
				return BaseColorLightCell;
			return new CellBrushSchema();
		}
		/// <summary>
		/// Same precedence for dark cells: explicit DarkCell, then the derived schema, then a fresh
		/// empty schema.
		/// </summary>
		internal CellBrushSchema GetDarkCellBrushSchema() {
			if(DarkCell != null)
				return DarkCell;
			if(BaseColorDarkCell != null)
				return BaseColorDarkCell;
			return new CellBrushSchema();
		}
		protected override Freezable CreateInstanceCore() {
			return new ResourceBrushSchema();
		}
		/// <summary>
		/// The palette handler also calls this with equal old and new values, so the method
		/// recomputes from the current value instead of comparing the two.
		/// </summary>
		void OnBaseColorChanged(Color? oldValue, Color? newValue) {
			if(newValue == null) {
				BaseColorLightCell = null;
				BaseColorDarkCell = null;
				return;
			}
			// newValue is non-null at this point, so the cast of BaseColor succeeds.
			var color = BlendHelper2.CalcPalette((Color)BaseColor);
			// WPF's Color multiplication scales all four channels, alpha included. The light-cell
			// background uses factor 1.0, and its borders use 0.84 and 0.6.
			Color forLightCell = color * CellTransform.LightCell;
			Color forLightBorder = color * CellTransform.LightCell_LightBorder;
			Color forDarkBorder = color * CellTransform.LightCell_DarkBorder;
			Color forDarkCell = color * CellTransform.DarkCell;
			Color forDarkLightBorder = color * CellTransform.DarkCell_LightBorder;
			Color forDarkDarkBorder = color * CellTransform.DarkCell_DarkBorder;
			// Restores the palette alpha that the multiplication scaled, so that, for example, the
			// 0.51 border keeps the palette's opacity instead of becoming partly transparent.
			forLightCell.A = color.A;
			forLightBorder.A = color.A;
			forDarkBorder.A = color.A;
			forDarkCell.A = color.A;
			forDarkLightBorder.A = color.A;
			forDarkDarkBorder.A = color.A;
			BaseColorLightCell = new CellBrushSchema() {
				Background = BrushesCache.GetBrush(forLightCell),
				LightBorderBrush = BrushesCache.GetBrush(forLightBorder),
				DarkBorderBrush = BrushesCache.GetBrush(forDarkBorder),
			};
			// Frozen so consumers cannot alter the cached schema.
			BaseColorLightCell.Freeze();
			BaseColorDarkCell = new CellBrushSchema() {
				Background = BrushesCache.GetBrush(forDarkCell),
				LightBorderBrush = BrushesCache.GetBrush(forDarkLightBorder),
				DarkBorderBrush = BrushesCache.GetBrush(forDarkDarkBorder)
			};
			BaseColorDarkCell.Freeze();
		}
	}
	/// <summary>
	/// Holds three brushes for one kind of cell, set directly or derived from BaseColor.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class CellBrushSchema : Freezable {
		public static readonly DependencyProperty BaseColorProperty;
		public static readonly DependencyProperty BackgroundProperty;
		public static readonly DependencyProperty LightBorderBrushProperty;
		public static readonly DependencyProperty DarkBorderBrushProperty;
		static CellBrushSchema() {
			var dProps = DependencyPropertyRegistrator<CellBrushSchema>.New();
			dProps.Register(x => x.BaseColor, out BaseColorProperty, default(Color?), (x, oldValue, newValue) => { x.OnBaseColorChanged(oldValue, newValue); });
			dProps.Register(x => x.Background, out BackgroundProperty, (Brush)null);
			dProps.Register(x => x.LightBorderBrush, out LightBorderBrushProperty, (Brush)null);
			dProps.Register(x => x.DarkBorderBrush, out DarkBorderBrushProperty, (Brush)null);
		}
		public Color? BaseColor {
			get { return (Color?)GetValue(BaseColorProperty); }
			set { SetValue(BaseColorProperty, value); }
		}
		public Brush Background {
			get { return (Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}
		public Brush LightBorderBrush {
			get { return (Brush)GetValue(LightBorderBrushProperty); }
			set { SetValue(LightBorderBrushProperty, value); }
		}
		public Brush DarkBorderBrush {
			get { return (Brush)GetValue(DarkBorderBrushProperty); }
			set { SetValue(DarkBorderBrushProperty, value); }
		}
		protected override Freezable CreateInstanceCore() {
			return new CellBrushSchema();
		}
		/// <summary>
		/// Setting BaseColor overwrites all three brushes with shades computed from the dark-cell
		/// factors and then freezes the instance. After that, any later property assignment,
		/// including another BaseColor, throws InvalidOperationException. A null BaseColor returns
		/// early and leaves the brushes as they are.
		/// </summary>
		void OnBaseColorChanged(Color? oldValue, Color? newValue) {
			if(newValue == null)
				return;
			var color = BlendHelper2.CalcPalette((Color)BaseColor);
			Color forDarkCell = color * ResourceBrushSchema.CellTransform.DarkCell;
			Color forDarkLightBorder = color * ResourceBrushSchema.CellTransform.DarkCell_LightBorder;
			Color forDarkDarkBorder = color * ResourceBrushSchema.CellTransform.DarkCell_DarkBorder;
			// Keeps the palette alpha, as ResourceBrushSchema does.
			forDarkCell.A = color.A;
			forDarkLightBorder.A = color.A;
			forDarkDarkBorder.A = color.A;
			Background = BrushesCache.GetBrush(forDarkCell);
			LightBorderBrush = BrushesCache.GetBrush(forDarkLightBorder);
			DarkBorderBrush = BrushesCache.GetBrush(forDarkDarkBorder);
			Freeze();
		}
	}
}
