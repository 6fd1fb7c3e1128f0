/*
 * Keeps one descriptor for each of the three canvas size modes (None, AutoSize, Fill) in a static
 * dictionary that the static constructor fills once. It exposes them as a sequence and as three
 * named shortcuts. Name and Description call the stored delegates on every read, so they return
 * the localizer's current text rather than text captured at startup.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
namespace DevExpress.Garsator.Diagram.Native {
	public sealed class CanvasSizeModeInfo {
		static readonly Dictionary<CanvasSizeMode, CanvasSizeModeInfo> modes = new Dictionary<CanvasSizeMode, CanvasSizeModeInfo>();
		readonly Func<string> getName, getDescription;
		/// <summary>
		/// Enumerates the dictionary's values; Dictionary does not promise any order, so callers
		/// should not rely on None, AutoSize, Fill coming out in registration order.
		/// </summary>
		public static IEnumerable<CanvasSizeModeInfo> Modes { get { return modes.Values; } }
		/// <summary>
		/// The static constructor runs before any static member is read, so all three keys already
		/// exist and these indexer lookups cannot miss.
		/// </summary>
		public static CanvasSizeModeInfo AutoSize { get { return modes[CanvasSizeMode.AutoSize]; } }
		public static CanvasSizeModeInfo Fill { get { return modes[CanvasSizeMode.Fill]; } }
		public static CanvasSizeModeInfo None { get { return modes[CanvasSizeMode.None]; } }
		static CanvasSizeModeInfo() {
			Create(CanvasSizeMode.None, () => DiagramControlLocalizer.GetString(DiagramControlStringId.PageSizeModeNoneName), () => DiagramControlLocalizer.GetString(DiagramControlStringId.PageSizeModeNoneDescription));
			Create(CanvasSizeMode.AutoSize, () => DiagramControlLocalizer.GetString(DiagramControlStringId.PageSizeModeAutoSizeName), () => DiagramControlLocalizer.GetString(DiagramControlStringId.PageSizeModeAutoSizeDescription));
			Create(CanvasSizeMode.Fill, () => DiagramControlLocalizer.GetString(DiagramControlStringId.PageSizeModeFillName), () => DiagramControlLocalizer.GetString(DiagramControlStringId.PageSizeModeFillDescription));
		}
		static CanvasSizeModeInfo Create(CanvasSizeMode mode, Func<string> getName, Func<string> getDescription) {
			// The factory lambda captures the arguments, so the descriptor is built only if
			// GetOrAdd needs a new entry for this mode.
			return modes.GetOrAdd(mode, () => new CanvasSizeModeInfo(mode, getName, getDescription));
		}
		public string Name { get { return getName(); } }
		public string Description { get { return getDescription(); } }
		public CanvasSizeMode Mode { get; private set; }
		CanvasSizeModeInfo(CanvasSizeMode mode, Func<string> getName, Func<string> getDescription) {
			Mode = mode;
			this.getName = getName;
			this.getDescription = getDescription;
		}
		/// <summary>
		/// Returns the localized name through the delegate, so text shown by an untemplated list
		/// follows the current localization.
		/// </summary>
		public override string ToString() {
			return Name;
		}
	}
}
