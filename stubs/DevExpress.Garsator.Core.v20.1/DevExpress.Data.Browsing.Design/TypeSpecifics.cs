// Stand-in for the control suite's type specifics enumeration (absent framework).
namespace DevExpress.Data.Browsing.Design {
    public enum TypeSpecifics {
        Model,
        ContainerList,
        MasterDetailRelation,
        ReferenceList,
        CalculatedField,
        SummaryCalculatedField,
        PivotCalculatedField,
        GroupCalculatedField,
        XpoCalculatedField,
        XpoJoinCalculatedField,
        XpoGroupCalculatedField,
        String,
        Int,
        Float,
        Boolean,
        DateTime,
        Guid
    }
}
