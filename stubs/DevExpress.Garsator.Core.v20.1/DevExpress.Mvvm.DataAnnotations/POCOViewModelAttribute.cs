// Stand-in for the MVVM library's POCO view model marker (absent framework).
using System;
namespace DevExpress.Mvvm.DataAnnotations {
    public class POCOViewModelAttribute : Attribute {
    }
}
