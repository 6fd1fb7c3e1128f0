/*
 * Holds one named column of a query for the master-detail editor, with a Shadowed flag that raises
 * PropertyChanged on every set so bound views can refresh.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailColumn : INotifyPropertyChanged {
		readonly MasterDetailQuery query;
		readonly string name;
		bool shadowed;
		public MasterDetailColumn(MasterDetailQuery query, string name) {
			this.query = query;
			this.name = name;
		}
		public MasterDetailQuery Query { get { return query; } }
		public string Name { get { return name; } }
		public bool Shadowed {
			get { return shadowed; }
			set {
				shadowed = value;
				// The property name is read from the lambda, and the event fires even when the new
				// value equals the old one.
				OnPropertyChanged(ExpressionHelper.GetPropertyName<bool>(() => Shadowed));
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) {
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
