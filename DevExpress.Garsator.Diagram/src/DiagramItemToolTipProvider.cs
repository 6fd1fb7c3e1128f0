/*
 * Supplies localized diagram strings and tooltip content to XAML. One markup extension returns a
 * localized string for an ID. The tooltip extension builds a SuperTip from a caption ID, an
 * optional description ID and a key gesture. When it sits on a dependency property of a dependency
 * object, or inside a style Setter, it returns a self-relative Binding whose converter builds the
 * SuperTip at conversion time; elsewhere it returns a single SuperTip built at parse time.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Garsator.Core;
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;


namespace DevExpress.Garsator.Diagram {
	public class DiagramControlLocalizedStringExtension : MarkupExtension {
		readonly DiagramControlStringId stringID;

		public DiagramControlLocalizedStringExtension(DiagramControlStringId stringID) {
			this.stringID = stringID;
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return DiagramControlLocalizer.GetString(stringID);
		}
	}
	public class DiagramStringIdConverter : StringIdConverter<DiagramControlStringId> {
		protected override DevExpress.Utils.Localization.XtraLocalizer<DiagramControlStringId> Localizer {
			get { return DiagramControlLocalizer.Active; }
		}
	}
	public class DiagramItemToolTipProviderExtension : MarkupExtension {
		static DiagramItemToolTipProviderExtension() {
		}
		/// <summary>
		/// Chooses between a binding and a direct value. It gives true for a DependencyProperty on
		/// a DependencyObject, or for a CLR property of a Setter. A missing service, target object
		/// or target property gives false.
		/// </summary>
		internal static bool ShouldReturnBinding(IServiceProvider serviceProvider) {
			var target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
			if(target == null)
				return false;
			var targetObject = target.TargetObject;
			if(targetObject == null)
				return false;
			var targetProperty = target.TargetProperty;
			if(targetProperty == null)
				return false;
			if(targetProperty is DependencyProperty)
				return targetObject is DependencyObject;
			else {
				var pi = targetProperty as PropertyInfo;
				if(pi != null && targetObject is Setter)
					return true;
			}
			return false;
		}
		/// <summary>
		/// captionId is read through Value, so it must be set; descriptionId is optional. The
		/// gesture is appended in parentheses, with OemPeriod and OemComma shown as '.' and ','.
		/// For example, gesture "Ctrl+OemPeriod" yields the caption followed by " (Ctrl+.)".
		/// </summary>
		internal static SuperTip CreateSuperTip(DiagramControlStringId? captionId, DiagramControlStringId? descriptionId, string keyGesture) {
			var superTip = new SuperTip();
			superTip.Items.Add(new SuperTipHeaderItem() { Content = DiagramControlLocalizer.GetString(captionId.Value) + (string.IsNullOrEmpty(keyGesture) ? string.Empty : string.Format(" ({0})", keyGesture.Replace("OemPeriod", ".").Replace("OemComma", ","))) });
			if(descriptionId.HasValue) {
				superTip.Items.Add(new SuperTipItem() { Content = DiagramControlLocalizer.GetString(descriptionId.Value) });
			}
			return superTip;
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			if(!ShouldReturnBinding(serviceProvider))
				return CreateSuperTip(CaptionId, DescriptionId, KeyGesture);
			var binding = new Binding {
				RelativeSource = RelativeSource.Self,
				Converter = new DiagramItemToolTipProviderExtensionConverter(this)
			};
			return binding;
		}
		public DiagramControlStringId? CaptionId { get; set; }
		public DiagramControlStringId? DescriptionId { get; set; }
		public string KeyGesture { get; set; }

		class DiagramItemToolTipProviderExtensionConverter : IValueConverter {
			readonly DiagramItemToolTipProviderExtension extension;
			public DiagramItemToolTipProviderExtensionConverter(DiagramItemToolTipProviderExtension extension) {
				this.extension = extension;
			}
			/// <summary>
			/// Ignores the bound value and rereads the extension's properties, so each conversion
			/// yields a new SuperTip.
			/// </summary>
			public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
				return CreateSuperTip(extension.CaptionId, extension.DescriptionId, extension.KeyGesture);
			}
			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
				throw new NotSupportedException();
			}
		}
	}
}
