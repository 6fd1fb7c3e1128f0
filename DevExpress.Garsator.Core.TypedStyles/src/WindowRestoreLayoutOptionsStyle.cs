/*
 * Exposes two bool dependency properties of WindowRestoreLayoutOptions as typed members of a
 * TypedStyleBase. Each has a _Source twin that holds a MarkupExtension for the same dependency
 * property. Values go through GetValue, with the WindowRestoreLayoutOptions type, and through
 * SetValue. Sources go through GetSource_ and SetSource.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.TypedStyles;
using System.Windows.Markup;
#pragma warning disable 1591
namespace DevExpress.Garsator.Core.TypedStyles {
    /// <summary>
    /// Derives directly from TypedStyleBase and, unlike the control styles in this namespace, has
    /// no GetTargetType override.
    /// </summary>
    public class WindowRestoreLayoutOptionsStyle : TypedStyleBase {
		[DXTypedStyleDescription(typeof(WindowRestoreLayoutOptions), "AllowRestoreStateForDisplayedWindow")]
		public bool AllowRestoreStateForDisplayedWindow {
			get { return GetValue<bool>(WindowRestoreLayoutOptions.AllowRestoreStateForDisplayedWindowProperty, typeof(WindowRestoreLayoutOptions));  }
			set { SetValue(WindowRestoreLayoutOptions.AllowRestoreStateForDisplayedWindowProperty, value); }
		}
		[DXTypedStyleDescription(typeof(WindowRestoreLayoutOptions), "AllowRestoreStateForDisplayedWindow")]
		public MarkupExtension AllowRestoreStateForDisplayedWindow_Source {
			get { return GetSource_(WindowRestoreLayoutOptions.AllowRestoreStateForDisplayedWindowProperty); }
			set { SetSource(WindowRestoreLayoutOptions.AllowRestoreStateForDisplayedWindowProperty, value); }
		}
		/// <summary>
		/// A bool property: its getter returns true or false and cannot express an unset state. The
		/// _Source twin below takes a markup extension for the same dependency property.
		/// </summary>
		[DXTypedStyleDescription(typeof(WindowRestoreLayoutOptions), "RestoreMinimizedWindowInNormalState")]
		public bool RestoreMinimizedWindowInNormalState {
			get { return GetValue<bool>(WindowRestoreLayoutOptions.RestoreMinimizedWindowInNormalStateProperty, typeof(WindowRestoreLayoutOptions));  }
			set { SetValue(WindowRestoreLayoutOptions.RestoreMinimizedWindowInNormalStateProperty, value); }
		}
		[DXTypedStyleDescription(typeof(WindowRestoreLayoutOptions), "RestoreMinimizedWindowInNormalState")]
		public MarkupExtension RestoreMinimizedWindowInNormalState_Source {
			get { return GetSource_(WindowRestoreLayoutOptions.RestoreMinimizedWindowInNormalStateProperty); }
			set { SetSource(WindowRestoreLayoutOptions.RestoreMinimizedWindowInNormalStateProperty, value); }
		}
    }
}

#pragma warning restore 1591
