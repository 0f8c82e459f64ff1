// Stand-in for the user settings of the maker's Asimov framework (Torritix.Asimov.UserSettings.Configuration),
// which no registry serves: it holds the user's update-filter choices, none selected at first.
namespace Torritix.Asimov.UserSettings.Configuration
{
    /// <summary>
    /// The user's settings.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The user's update-filter choices.
        /// </summary>
        public static class UpdateFilter
        {
            /// <summary>
            /// Choices of criticality.
            /// </summary>
            public static class RecommendedLevel
            {
                public static bool IsCriticalUpdatesSelected { get; set; }
                public static bool IsRecommendedUpdatesSelected { get; set; }
                public static bool IsOptionalUpdatesSelected { get; set; }
                public static bool IsSecurityUpdatesSelected { get; set; }
            }

            /// <summary>
            /// Choices of component type.
            /// </summary>
            public static class UpdateType
            {
                public static bool IsApplicationSelected { get; set; }
                public static bool IsBiosSelected { get; set; }
                public static bool IsDriverSelected { get; set; }
                public static bool IsFirmwareSelected { get; set; }
                public static bool IsUtilitySelected { get; set; }
                public static bool IsUpdateTypeOtherSelected { get; set; }
            }

            /// <summary>
            /// Choices of device category.
            /// </summary>
            public static class DeviceCategory
            {
                public static bool IsAudioSelected { get; set; }
                public static bool IsChipsetSelected { get; set; }
                public static bool IsInputSelected { get; set; }
                public static bool IsNetworkSelected { get; set; }
                public static bool IsStorageSelected { get; set; }
                public static bool IsVideoSelected { get; set; }
                public static bool IsDeviceCategoryOtherSelected { get; set; }
            }
        }
    }
}
