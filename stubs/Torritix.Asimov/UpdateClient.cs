// Stand-in for the update client part of the maker's Asimov framework (Torritix.Asimov.UpdateClient),
// which no registry serves.
namespace Torritix.Asimov.UpdateClient
{
    /// <summary>
    /// What one update component shows to the update filters.
    /// </summary>
    public class SoftwareComponentFilter
    {
        /// <summary>
        /// Criticality of the update: Critical, Recommended, Optional or Security.
        /// </summary>
        public string Criticality { get; set; }

        /// <summary>
        /// Type of the component: Application, BIOS, Driver, Firmware, Utility or another.
        /// </summary>
        public string ComponentType { get; set; }

        /// <summary>
        /// Device category of the component: Audio, Chipset, Input, Network, Storage, Video or another.
        /// </summary>
        public string Category { get; set; }
    }
}
