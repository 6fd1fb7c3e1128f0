// Stand-in for the control suite's friend-assembly grant of its engine internals to the spreadsheet assembly (absent framework).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DevExpress.Garsator.Spreadsheet.v20.1")]
