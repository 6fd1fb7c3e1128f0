/*
 * Mirrors the two bool properties of WindowRestoreLayoutOptionsStyle for a
 * TypedTriggerBaseExtension. Each is read through GetValue, keyed by a WindowRestoreLayoutOptions
 * dependency property and that type, and written through SetValue. There are no _Source twins.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.TypedStyles;
using System.Windows.Markup;
#pragma warning disable 1591
namespace DevExpress.Garsator.Core.TypedStyles {
    public class WindowRestoreLayoutOptionsTriggerExtension : TypedTriggerBaseExtension {
		/// <summary>
		/// Shares its attribute and dependency property with the style's
		/// AllowRestoreStateForDisplayedWindow, so both classes describe and address the same
		/// property.
		/// </summary>
		[DXTypedStyleDescription(typeof(WindowRestoreLayoutOptions), "AllowRestoreStateForDisplayedWindow")]
		public bool AllowRestoreStateForDisplayedWindow {
			get { return GetValue<bool>(WindowRestoreLayoutOptions.AllowRestoreStateForDisplayedWindowProperty, typeof(WindowRestoreLayoutOptions));  }
			set { SetValue(WindowRestoreLayoutOptions.AllowRestoreStateForDisplayedWindowProperty, value); }
		}
		[DXTypedStyleDescription(typeof(WindowRestoreLayoutOptions), "RestoreMinimizedWindowInNormalState")]
		public bool RestoreMinimizedWindowInNormalState {
			get { return GetValue<bool>(WindowRestoreLayoutOptions.RestoreMinimizedWindowInNormalStateProperty, typeof(WindowRestoreLayoutOptions));  }
			set { SetValue(WindowRestoreLayoutOptions.RestoreMinimizedWindowInNormalStateProperty, value); }
		}
    }
}
#pragma warning restore 1591
