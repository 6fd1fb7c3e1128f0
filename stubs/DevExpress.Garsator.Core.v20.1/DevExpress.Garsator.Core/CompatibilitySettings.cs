// Stand-in for the control suite's global compatibility switches (absent framework).
namespace DevExpress.Garsator.Core {
	public static class CompatibilitySettings {
		public static bool UseLegacyFilterPanel { get; }
        public static bool UseLegacyFilterEditor { get; set; }
		public static bool UseLegacySchedulerCellDecoration { get; }
		public static bool ConvertOccurrenceToNormalWhenDragBetweenResources { get; set; }
		public static SchedulerAppearanceStyle SchedulerAppearanceStyle { get; set; }
    }
}
