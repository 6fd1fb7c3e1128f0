// Stand-in for the control suite's bar controller behavior (absent framework).
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Garsator.Bars {
	public class ControllerBehavior : DependencyObject {
		public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register("Actions", typeof(ObservableCollection<IControllerAction>), typeof(ControllerBehavior));
		public ObservableCollection<IControllerAction> Actions {
			get { return (ObservableCollection<IControllerAction>)GetValue(ActionsProperty); }
			set { SetValue(ActionsProperty, value); }
		}
		public ActionExecutionMode ExecutionMode { get; set; }
		/// <summary>
		/// Triggers is null in this stub; the library gives a collection ready to fill.
		/// </summary>
		public Collection<ActionTrigger> Triggers { get; }
		public void Attach(DependencyObject associatedObject) { }
		public void Detach() { }
	}
}
