/*
 * Reuses SaveConnectionPage unchanged as the save step for JSON connections.
 */
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class SaveJsonConnectionPage : SaveConnectionPage, ISaveJsonConnectionPageView {
    }
}
