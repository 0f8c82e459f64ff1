/*
 * Turns the user's static update-filter choices into one predicate and checks which of four sample
 * components it keeps, given as indices. The choices are shared static state, so each case clears
 * them all first.
 */
using System;
using System.Linq;
using System.Reflection;
using Torritix.Asimov.UpdateClient;
using Torritix.Asimov.UserSettings.Configuration;
using Xunit;

namespace Torritix.App.Core.Tests
{
    /// <summary>
    /// The user's update-filter choices turned into one predicate.
    /// </summary>
    public class UpdateFiltersTests
    {
        /// <summary>
        /// Component 3 has a type outside the named ones ("Docking"), so only the choice of other
        /// types can pick it by type.
        /// </summary>
        private static readonly SoftwareComponentFilter[] _Components =
        {
            new SoftwareComponentFilter { Criticality = "Critical", ComponentType = "Driver", Category = "Audio" },
            new SoftwareComponentFilter { Criticality = "Security", ComponentType = "BIOS", Category = "Audio" },
            new SoftwareComponentFilter { Criticality = "Optional", ComponentType = "Driver", Category = "Audio" },
            new SoftwareComponentFilter { Criticality = "Critical", ComponentType = "Docking", Category = "Network" },
        };

        [Fact]
        public void FilterExpressionOrsChoicesWithinAGroupAndAndsTheGroups()
        {
            ResetChoices();
            Settings.UpdateFilter.RecommendedLevel.IsCriticalUpdatesSelected = true;
            Settings.UpdateFilter.RecommendedLevel.IsSecurityUpdatesSelected = true;
            Settings.UpdateFilter.DeviceCategory.IsAudioSelected = true;
            // 0 (Critical, Audio) and 1 (Security, Audio) pass both groups, 2 fails on Optional
            // and 3 fails on Network; no type is chosen, so type does not narrow the result.
            Assert.Equal(new[] { 0, 1 }, Kept());

            ResetChoices();
            Settings.UpdateFilter.UpdateType.IsUpdateTypeOtherSelected = true;
            // With only other types chosen, criticality and category are open, so only the Docking
            // component 3 passes.
            Assert.Equal(new[] { 3 }, Kept());

            ResetChoices();
            // With nothing chosen there is no predicate at all, so Kept must not be called in this
            // state.
            Assert.Null(UpdateFilters.UpdateFilters.GetFilterExpression());
        }

        private static int[] Kept()
        {
            Predicate<SoftwareComponentFilter> keep = UpdateFilters.UpdateFilters.GetFilterExpression().Compile();
            return Enumerable.Range(0, _Components.Length).Where(i => keep(_Components[i])).ToArray();
        }

        /// <summary>
        /// Walks every nested group of Settings.UpdateFilter and sets each static bool to false;
        /// null is the target because the properties are static.
        /// </summary>
        private static void ResetChoices()
        {
            foreach (Type group in typeof(Settings.UpdateFilter).GetNestedTypes())
            {
                foreach (PropertyInfo choice in group.GetProperties())
                {
                    choice.SetValue(null, false);
                }
            }
        }
    }
}
