/*
 * Template key naming the template of a given WizardPageBase-derived page type.
 */
using System;
using DevExpress.Garsator.DataAccess.DataSourceWizard;

namespace DevExpress.Garsator.DataAccess.Themes {
	public class WizardPageTemplateKeyExtension : TypeBasedTemplateKeyExtension<WizardPageBase> {
		public WizardPageTemplateKeyExtension(Type type) : base(type) { }
	}
}
