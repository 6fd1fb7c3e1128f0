/*
 * Shared base for wizard pages that edit parameters. It holds the required parameter service and
 * the collection of parameter view models. CanFinish and CanGoForward are true only when no
 * parameter reports errors. OnParametersChanging and OnParametersChanged move the change handlers
 * from the old collection and its items to the new ones. After that, each collection or item
 * change re-raises both flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using DevExpress.Data;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.Native;
	public abstract class ParametersPageBase : WizardPageBase {
		readonly DevExpress.DataAccess.Wizard.Services.IParameterService parameterService;
		protected ParametersPageBase(DevExpress.DataAccess.Wizard.Services.IParameterService parameterService) {
			// Throws on a null service, since ParameterServiceParameters reads from it.
			DevExpress.Utils.Guard.ArgumentNotNull(parameterService, "parameterService");
			this.parameterService = parameterService;
		}
		public DevExpress.DataAccess.Wizard.Services.IParameterService ParameterService { get { return parameterService; } }
		public virtual ObservableCollection<ParameterViewModel> Parameters { get; protected set; }
		protected void OnParametersChanging() {
			Unsubscribe();
		}
		protected void OnParametersChanged() {
			Subscribe();
		}
		void Unsubscribe() {
			// Do runs the body only when the collection is not null.
			Parameters.Do(x => {
				x.CollectionChanged -= OnParameterPropertyChanged;
				x.OfType<INotifyPropertyChanged>().ForEach(p => p.PropertyChanged -= OnParameterPropertyChanged);
			});
		}
		void Subscribe() {
			Parameters.Do(x => {
				x.CollectionChanged += OnParameterPropertyChanged;
				x.OfType<INotifyPropertyChanged>().ForEach(p => p.PropertyChanged += OnParameterPropertyChanged);
			});
		}
		/// <summary>
		/// One handler serves both collection and item events, hence the plain EventArgs. Any
		/// change re-evaluates both navigation flags.
		/// </summary>
		void OnParameterPropertyChanged(object sender, EventArgs e) {
			RaisePropertiesChanged(() => CanFinish, () => CanGoForward);
		}
		public IEnumerable<IParameter> ParameterServiceParameters { get { return parameterService.Parameters; } }
		public bool CanFinish {
			get {
				// No collection yet counts as valid, so navigation is not blocked before a page is
				// initialized.
				if(Parameters == null)
					return true;
				return Parameters.All(x => !x.HasErrors());
			}
		}
		public bool CanGoForward {
			get {
				if(Parameters == null)
					return true;
				return Parameters.All(x => !x.HasErrors());
			}
		}
	}
}
