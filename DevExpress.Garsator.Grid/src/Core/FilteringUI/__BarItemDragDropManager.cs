/*
 * An interface for objects that hold an editor and announce when it changes, and an enum marking
 * the start and end of getting unique values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Commands;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Core.ServerMode;
using DevExpress.Garsator.Core.ConditionalFormatting;
using DevExpress.Data;
using DevExpress.Garsator.Core.DragDrop.Native;
namespace DevExpress.Garsator.Core.FilteringUI {
	interface IBaseEditContainer {
		event EventHandler EditorChanged;
		DevExpress.Garsator.Editors.IBaseEdit Editor { get; }
	}
	enum GetUniqueValuesStatus {
		Start,
		End
	}
}
