// Stand-in for the update filters of the maker's Asimov framework (Torritix.Asimov.Update),
// which no registry serves.
using System;
using System.Linq.Expressions;
using Torritix.Asimov.UpdateClient;

namespace Torritix.Asimov.Update
{
    /// <summary>
    /// One predicate for each choice of the update filter.
    /// </summary>
    public static class Filters
    {
        public static readonly Expression<Predicate<SoftwareComponentFilter>> CriticalCriticality = c => c.Criticality == "Critical";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> RecommendedCriticality = c => c.Criticality == "Recommended";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> OptionalCriticality = c => c.Criticality == "Optional";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> SecurityCriticality = c => c.Criticality == "Security";

        public static readonly Expression<Predicate<SoftwareComponentFilter>> AppComponentType = c => c.ComponentType == "Application";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> BiosComponentType = c => c.ComponentType == "BIOS";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> DriverComponentType = c => c.ComponentType == "Driver";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> FirmwareComponentType = c => c.ComponentType == "Firmware";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> UtilityComponentType = c => c.ComponentType == "Utility";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> OtherComponentTypes = c => c.ComponentType != "Application"
            && c.ComponentType != "BIOS" && c.ComponentType != "Driver" && c.ComponentType != "Firmware" && c.ComponentType != "Utility";

        public static readonly Expression<Predicate<SoftwareComponentFilter>> AudioCategory = c => c.Category == "Audio";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> ChipSetCategory = c => c.Category == "Chipset";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> InputCategory = c => c.Category == "Input";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> NetworkCategory = c => c.Category == "Network";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> StorageCategory = c => c.Category == "Storage";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> VideoCategory = c => c.Category == "Video";
        public static readonly Expression<Predicate<SoftwareComponentFilter>> OtherCategories = c => c.Category != "Audio"
            && c.Category != "Chipset" && c.Category != "Input" && c.Category != "Network" && c.Category != "Storage" && c.Category != "Video";
    }
}
