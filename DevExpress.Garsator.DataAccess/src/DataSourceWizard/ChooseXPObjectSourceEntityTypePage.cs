/*
 * Offers the entity types of an XPO object source as runtime types, from which the user picks
 * EntityType. Initialize maps each element of the given sequence, which must be a DXTypeInfo, to
 * its resolved Type.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using DevExpress.Entity.ProjectModel;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.DataAccess.Wizard.Views;

	[POCOViewModel]
	public class ChooseXPObjectSourceEntityTypePage : WizardPageBase, IChooseXPObjectSourceEntityTypePageView {
		public override string Description {
			get { return "Choose an entity type."; }
		}
		public virtual IEnumerable<Type> Types { get; set; }
		public virtual Type EntityType { get; set; }

		public void Initialize(IEnumerable entityTypes) {
			// The projection is lazy: Cast and ResolveType run each time Types is enumerated, and
			// an element that is not a DXTypeInfo throws only at that point.
			Types = entityTypes.Cast<DXTypeInfo>().Select(typeInfo => typeInfo.ResolveType());
		}
	}
}
