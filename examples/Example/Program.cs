/*
 * Optionally stores a reboot wait, reads several RALTARIOCfg and DUCfg settings back and prints
 * them, then turns on three update-filter choices, compiles the filter they give and prints which
 * of four sample components it keeps.
 */
using System;
using System.ComponentModel;
using Torritix.App.Core.Configuration;
using Torritix.App.Core.UpdateFilters;
using Torritix.Asimov.UpdateClient;
using Torritix.Asimov.UserSettings.Configuration;

namespace Example
{
    /// <summary>
    /// Saves and reads back settings as the apps do, then filters a few update components.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Only a first argument changes anything; int.Parse throws FormatException on text
            // that is not a whole number, so the run stops before printing.
            if (args.Length > 0)
            {
                RALTARIOCfg.AutoRebootSystemWait = int.Parse(args[0]);
            }
            // The reads come after the optional write, so an argument of 30 prints a reboot wait
            // of 30.
            int wait = RALTARIOCfg.AutoRebootSystemWait;
            bool reboot = RALTARIOCfg.AutoReboot;
            string sortColumn = RALTARIOCfg.ActivityLogSortColumn;
            ListSortDirection sortDirection = RALTARIOCfg.ActivityLogSortDirection;
            Console.WriteLine("Command | Update: reboot wait {0} s, auto reboot {1}, activity log sorted by {2} {3}",
                wait, reboot, sortColumn, sortDirection);
            // DUCfg keeps its values apart from RALTARIOCfg, as ConfigTests checks, so the wait
            // written above does not show here.
            int updateWait = DUCfg.AutoRebootSystemWait;
            ListSortDirection detailsDirection = DUCfg.SystemDetailsSortDirection;
            Console.WriteLine("Update: reboot wait {0} s, system details sorted {1}", updateWait, detailsDirection);

            // The choices are static state that GetFilterExpression reads, so they must be set
            // before the call; with no choice at all it returns null and Compile would throw.
            Settings.UpdateFilter.RecommendedLevel.IsCriticalUpdatesSelected = true;
            Settings.UpdateFilter.RecommendedLevel.IsSecurityUpdatesSelected = true;
            Settings.UpdateFilter.UpdateType.IsDriverSelected = true;
            // Choices are ORed within a group and the groups ANDed, and no device category is
            // chosen, so Critical Driver Audio and Security Driver Network are kept while the BIOS
            // and the Optional components are left out.
            Predicate<SoftwareComponentFilter> keep = UpdateFilters.GetFilterExpression().Compile();
            Console.WriteLine("Filter: critical or security drivers");
            foreach (SoftwareComponentFilter component in new[]
            {
                new SoftwareComponentFilter { Criticality = "Critical", ComponentType = "Driver", Category = "Audio" },
                new SoftwareComponentFilter { Criticality = "Security", ComponentType = "Driver", Category = "Network" },
                new SoftwareComponentFilter { Criticality = "Critical", ComponentType = "BIOS", Category = "Chipset" },
                new SoftwareComponentFilter { Criticality = "Optional", ComponentType = "Driver", Category = "Video" },
            })
            {
                Console.WriteLine("  {0} {1} {2}: {3}", component.Criticality, component.ComponentType, component.Category,
                    keep(component) ? "kept" : "left out");
            }
        }
    }
}
