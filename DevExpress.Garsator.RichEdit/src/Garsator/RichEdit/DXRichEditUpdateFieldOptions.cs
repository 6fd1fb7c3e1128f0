/*
 * Mirrors the Date and Time flags of an UpdateFieldOptions source as WPF dependency properties,
 * both defaulting to true. Each coerce callback writes the new value into Source and adopts
 * Source's value when that write is reported as done; the change callbacks do nothing.
 * UpdateSourceProperties and UpdateOwnProperties copy both flags to and from Source.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using DevExpress.IxriVik.Export;
using DevExpress.IxriVik.Import;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditUpdateFieldOptions : DXRichEditOptionsBase<UpdateFieldOptions> {
		public static readonly DependencyProperty DateProperty = DependencyProperty.Register("Date", typeof(bool),
			typeof(DXRichEditUpdateFieldOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditUpdateFieldOptions)d).OnDateChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => {
				return ((DXRichEditUpdateFieldOptions)d).OnDateCoerceValue((bool)v);
			}));
		public static readonly DependencyProperty TimeProperty = DependencyProperty.Register("Time", typeof(bool),
			typeof(DXRichEditUpdateFieldOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditUpdateFieldOptions)d).OnTimeChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => {
				return ((DXRichEditUpdateFieldOptions)d).OnTimeCoerceValue((bool)v);
			}));
		public DXRichEditUpdateFieldOptions() { }
		/// <summary>
		/// No derived state depends on Date, so a change needs no further work.
		/// </summary>
		private void OnDateChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// When UpdateSourceProperty reports true, the stored Date becomes Source.Date as read
		/// after the assignment; otherwise the requested value is stored unchanged.
		/// </summary>
		private object OnDateCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.Date = value))
				return Source.Date;
			return value;
		}
		[Description("Gets or sets whether to update the DATE fields while loading a document. This is a dependency property.")]
		public bool Date { get { return (bool)GetValue(DateProperty); } set { SetValue(DateProperty, value); } }
		private void OnTimeChanged(bool oldValue, bool newValue) { }
		private object OnTimeCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.Time = value))
				return Source.Time;
			return value;
		}
		[Description("Gets or sets whether to update the TIME fields while loading a document. This is a dependency property.")]
		public bool Time { get { return (bool)GetValue(TimeProperty); } set { SetValue(TimeProperty, value); } }
		/// <summary>
		/// Writes both flags into Source inside one BeginUpdate/EndUpdate pair.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Date = Date;
			Source.Time = Time;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(DateProperty, Source.Date);
			SetPropertyValue(TimeProperty, Source.Time);
		}
		/// <summary>
		/// Freezable uses this to create the instance that a clone is copied into.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditUpdateFieldOptions();
		}
	}
}
