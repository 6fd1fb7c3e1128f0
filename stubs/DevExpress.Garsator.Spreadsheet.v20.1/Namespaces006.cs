// Stand-in for the absent framework's namespaces that part 006 imports but takes no type from; compiled into part 006's assembly so its using directives resolve.
namespace DevExpress.Data.Helpers { }
namespace DevExpress.Data.Internal { }
namespace DevExpress.Garsator.Editors.Helpers { }
namespace DevExpress.Garsator.Editors.Internal { }
namespace DevExpress.Garsator.Editors.Popups { }
namespace DevExpress.Garsator.Spreadsheet.Model { }
namespace DevExpress.Garsator.ConditionalFormatting.Dialogs { }
namespace DevExpress.Garsator.ConditionalFormatting.Editors { }
namespace DevExpress.Garsator.Core.Serialization { }
namespace DevExpress.Garsator.Printing { }
namespace DevExpress.Garsator.Utils.PopupMenuHelpers { }
