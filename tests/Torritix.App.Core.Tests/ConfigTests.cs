/*
 * Checks the RALTARIOCfg and DUCfg settings against the registry. The tests cover defaults when
 * nothing is stored, values written through setters or straight into the registry and read back, a
 * separate key for each class, policy values that win only for some settings, and LockSettings
 * being kept after its first read. xUnit builds a new instance for every test, so the constructor
 * clears the store before each one and no test sees another's values.
 */
using System;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;
using Torritix.App.Core.Configuration;
using Xunit;

namespace Torritix.App.Core.Tests
{
    /// <summary>
    /// The settings of Command | Update and Update, as the apps use them, each test starting from an empty store.
    /// </summary>
    public class ConfigTests
    {
        public ConfigTests()
        {
            // Mono keeps machine keys in files: the tests use a folder of their own, emptied before each test.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "Torritix.App.Core.Tests"));
            // Both the user tree and the policy tree are deleted; false makes deleting a tree that
            // is not there a no-op, as on a first run.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Torritix", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Torritix", false);
        }

        [Fact]
        public void RALTARIOCfgGivesDefaultsWhenNothingIsStored()
        {
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), (string)RALTARIOCfg.MyDocumentsPath);
            // Each value is cast to its type because the settings are read through a wrapper that
            // converts implicitly.
            Assert.Equal(TimeSpan.Zero, (TimeSpan)RALTARIOCfg.StartupDelay);
            Assert.Equal(ListSortDirection.Descending, (ListSortDirection)RALTARIOCfg.SystemDetailsSortDirection);
            Assert.Equal(15, (int)RALTARIOCfg.AutoRebootSystemWait);
            Assert.Equal("Entry.Timestamp", (string)RALTARIOCfg.ActivityLogSortColumn);
            Assert.True(RALTARIOCfg.ShowSetupPopup);
        }

        [Fact]
        public void RALTARIOCfgReadsBackWhatIsStoredUnderItsKey()
        {
            RALTARIOCfg.AutoRebootSystemWait = 45;
            RALTARIOCfg.AutoReboot = true;
            RALTARIOCfg.UpdateHistorySortDirection = ListSortDirection.Descending;
            // Text written straight into the registry is converted to the setting's type on read,
            // so "00:00:10" must come back as a TimeSpan of 10 seconds.
            Registry.SetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "StartupDelay", "00:00:10");
            Registry.SetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "MyDocumentsPath", "/srv/documents");

            Assert.Equal(45, (int)RALTARIOCfg.AutoRebootSystemWait);
            Assert.True(RALTARIOCfg.AutoReboot);
            Assert.Equal(ListSortDirection.Descending, (ListSortDirection)RALTARIOCfg.UpdateHistorySortDirection);
            Assert.Equal(TimeSpan.FromSeconds(10), (TimeSpan)RALTARIOCfg.StartupDelay);
            Assert.Equal("/srv/documents", (string)RALTARIOCfg.MyDocumentsPath);
            // The setter stores 45 as an int, and the registry gives it back as an int, not as
            // text.
            Assert.Equal(45, Registry.GetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "AutoRebootSystemWait", null));
        }

        [Fact]
        public void DUCfgKeepsItsValuesApartFromRALTARIOCfg()
        {
            DUCfg.AutoReboot = true;
            DUCfg.SystemDetailsSortColumn = "Name";

            Assert.True(DUCfg.AutoReboot);
            Assert.Equal("Name", (string)DUCfg.SystemDetailsSortColumn);
            // AutoReboot was only set through DUCfg, so RALTARIOCfg still gives its default of
            // false and its key holds no such value.
            Assert.False(RALTARIOCfg.AutoReboot);
            Assert.NotNull(Registry.GetValue(DUCfg.REGISTRY_STORAGE_CFG_LOCATION, "AutoReboot", null));
            Assert.Null(Registry.GetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "AutoReboot", null));
        }

        [Fact]
        public void PolicyValueWinsOnlyForADMXSupportedSettings()
        {
            RALTARIOCfg.ShowSetupPopup = true;
            RALTARIOCfg.AutoReboot = false;
            // The policy key holds 0 for ShowSetupPopup and 1 for AutoReboot, the opposite of what
            // the user's key holds.
            Registry.SetValue(RALTARIOCfg.ADMX_REGISTRY_STORAGE_CFG_LOCATION, "ShowSetupPopup", 0);
            Registry.SetValue(RALTARIOCfg.ADMX_REGISTRY_STORAGE_CFG_LOCATION, "AutoReboot", 1);

            // ShowSetupPopup follows the policy (0 becomes false), while AutoReboot keeps the
            // user's false and ignores the policy's 1, because only ADMX-supported settings read
            // the policy key.
            Assert.False(RALTARIOCfg.ShowSetupPopup);
            Assert.False(RALTARIOCfg.AutoReboot);
        }

        [Fact]
        public void LockSettingsIsReadOnceThenKept()
        {
            Registry.SetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "LockSettings", "True");
            Assert.True(RALTARIOCfg.LockSettings);
            Registry.SetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "LockSettings", "False");
            // The stored value is now False, but the first read is kept, so this still gives true.
            Assert.True(RALTARIOCfg.LockSettings);

            RALTARIOCfg.LockSettings = false;
            Assert.False(RALTARIOCfg.LockSettings);
            // Setting LockSettings replaces the kept value and writes it through, and the store
            // holds it as the text False.
            Assert.Equal("False", Registry.GetValue(RALTARIOCfg.REGISTRY_STORAGE_CFG_LOCATION, "LockSettings", null));
        }
    }
}
