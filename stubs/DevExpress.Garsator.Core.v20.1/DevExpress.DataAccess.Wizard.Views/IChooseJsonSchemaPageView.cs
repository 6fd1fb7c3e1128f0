// Stand-in for the control suite's choose json schema page view contract (absent framework).
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseJsonSchemaPageView {
        JsonSchemaNode[] Schema { get; }
        void Initialize(JsonSchemaNode schema, string rootElement, string[] roots);
    }
}
