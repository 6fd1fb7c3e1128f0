// Stand-in for the control suite's object member parameters page view contract (absent framework).
using DevExpress.Data;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IObjectMemberParametersPageView {
        IEnumerable<IParameter> GetParameters();
        void Initialize(IEnumerable<IParameter> parameters);
    }
}
