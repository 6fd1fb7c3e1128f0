// Stand-in for the report designer's property converter contract (absent framework).
using System;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public interface IXRPropertyConverter {
        Type PropertyType { get; }
        Type VirtualPropertyType { get; }
        object Convert(object value, object owner);
        object ConvertBack(object value, object owner);
    }
}
