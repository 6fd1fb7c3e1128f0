// Stand-in for the control suite's filter view model (absent framework).
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
using DevExpress.Garsator.Editors.Filtering;

namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewModel {
        public IEditorApplier<FilterControl> FilterEditorApplier { get; set; }
        public string FilterString { get; set; }
        /// <summary>
        /// Returns null in this stub; the library builds a view model.
        /// </summary>
        public static FilterViewModel Create(string filterString, PropertyInfoCollection properties, Collection<IParameter> existingParameters, IFilterPresenter presenter, IParameterService parameterService) { return default; }
    }
}
