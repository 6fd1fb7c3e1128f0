/*
 * Base control for the master-detail editor view. It registers a ViewModel property whose every
 * change calls OnViewModelChanged, which is empty here and left for subclasses to override. It
 * also registers a read-only InvalidRelations collection that only this control or derived types
 * can set.
 */
using System.Collections.ObjectModel;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.POCO;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailEditorViewBase : Control {
		public static readonly DependencyProperty ViewModelProperty;
		public static readonly DependencyProperty InvalidRelationsProperty;
		/// <summary>
		/// The key is kept private, so writes go only through the protected setter. Outside code
		/// sees InvalidRelationsProperty alone and can read the value but not change it.
		/// </summary>
		static readonly DependencyPropertyKey InvalidRelationsPropertyKey;
		static MasterDetailEditorViewBase() {
			DependencyPropertyRegistrator<MasterDetailEditorViewBase>.New().
				Register(d => d.ViewModel, out ViewModelProperty, default(IMasterDetailEditorViewModel), d => { d.OnViewModelChanged(); }).
				RegisterReadOnly(d => d.InvalidRelations, out InvalidRelationsPropertyKey, out InvalidRelationsProperty, default(ObservableCollection<MasterDetailInfo>));
		}
		public IMasterDetailEditorViewModel ViewModel {
			get { return (IMasterDetailEditorViewModel)GetValue(ViewModelProperty); }
			set { SetValue(ViewModelProperty, value); }
		}
		public ObservableCollection<MasterDetailInfo> InvalidRelations {
			get { return (ObservableCollection<MasterDetailInfo>)GetValue(InvalidRelationsProperty); }
			protected set { SetValue(InvalidRelationsPropertyKey, value); }
		}
		protected virtual void OnViewModelChanged() {
		}
	}
}
