// Stand-in for the control suite's data component creator (absent framework).
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Wizard.Native {
    public static class DataComponentCreator {
        public static void SaveConnectionIfShould(IDataSourceModel model, IConnectionStorageService connectionStorageService) { }
    }
}
