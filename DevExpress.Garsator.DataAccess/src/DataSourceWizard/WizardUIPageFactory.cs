/*
 * Creates wizard pages by resolving each requested page type from its own view-model container.
 * The constructor registers factories for the wait-form activator and the runner context. The
 * runner context is built from the message box accessor and the activator, both taken from the
 * container. Further registrations go through Container.
 */
using System;
using DevExpress.Data.WizardFramework;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Garsator.DataAccess.WaitForm;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public class WizardUIPageFactory<TModel> : IWizardPageFactory<TModel>
			where TModel : DevExpress.DataAccess.Wizard.Model.IDataSourceModel {
		public ViewModelSourceIntegrityContainer Container {
			get { return container; }
		}
		readonly ViewModelSourceIntegrityContainer container = new ViewModelSourceIntegrityContainer();
		public WizardUIPageFactory() {
			container.RegisterFactory<IWaitFormActivator>((x) => new WaitFormActivator(x.GetService<ISplashScreenAccessor>()));
			container.RegisterFactory<DevExpress.DataAccess.Wizard.IWizardRunnerContext>((x) =>
				new WizardRunnerContext(x.GetService<IMessageBoxAccessor>(), x.GetService<IWaitFormActivator>()));
		}
		public virtual IWizardPage<TModel> GetPage(Type pageType) {
			// The cast throws InvalidCastException if the resolved object is not a page for this
			// model type.
			return (IWizardPage<TModel>)container.Resolve(pageType);
		}
	}
}
