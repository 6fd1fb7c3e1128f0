// Stand-in for the control suite's custom document property icons (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Services.Implementation {
    public static class DocumentCustomPropertyImages {
        public static bool IsSvgAllowed { get; set; }
    }
}
