/*
 * Template key naming the footer template of a given WizardPageBase-derived page type.
 */
using System;
using DevExpress.Garsator.DataAccess.DataSourceWizard;

namespace DevExpress.Garsator.DataAccess.Themes {
	public class WizardPageFooterTemplateKeyExtension : TypeBasedTemplateKeyExtension<WizardPageBase> {
		public WizardPageFooterTemplateKeyExtension(Type type) : base(type) { }
	}
}
