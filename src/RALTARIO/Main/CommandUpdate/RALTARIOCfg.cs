using Torritix.Asimov.Configuration;
using System;
using System.ComponentModel;
using System.Windows;

namespace Torritix.App.Core.Configuration
{
    /// <summary>
    /// Define all settings of RALTARIO and their defaults.
    /// </summary>
    public static class RALTARIOCfg
    {
        #region Registry Configuration
        ///<summary>Constant for getting Registry locations for saving user settings for CommandUpdate and Update.</summary>
        public const string REGISTRY_STORAGE_CFG_LOCATION = @"HKEY_LOCAL_MACHINE\SOFTWARE\Torritix\UpdateService\Clients\CommandUpdate\Preferences\Cfg";
        /// <summary>
        /// Same key path as above but under SOFTWARE\Policies, where ADMX-based policy values are
        /// written. Properties marked [ADMXSupported] are the ones meant to be settable from there.
        /// </summary>
        public const string ADMX_REGISTRY_STORAGE_CFG_LOCATION = @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Torritix\UpdateService\Clients\CommandUpdate\Preferences\Cfg";
        #endregion
        /// <summary>
        /// Installer download address for CommandUpdate. DUCfg holds the matching one for Update.
        /// </summary>
        public const string TorritixCommandURL = "https://updater.example/non_du/ClientService/commandupdate/installer.exe";

        /// <summary>
        /// Use the mocked Main window ViewModel
        /// </summary>
        public static ConfigValue<bool> UseMockViewModel
        {
            get
            {
                // The argument is the default used when nothing is stored. A missing value
                // therefore means the mock view model is off.
                return _ConfigHandler.Get<bool>(false);
            }
        }

        /// <summary>
        /// The location for the user to store documents
        /// </summary>
        public static ConfigValue<string> MyDocumentsPath
        {
            get
            {
                // The default is passed as a delegate rather than a fixed value, so the folder is
                // looked up when the handler asks for it.
                return _ConfigHandler.Get<string>(() =>
                {
                    // Personal maps to the same folder as MyDocuments on Windows.
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                });
            }
        }

        /// <summary>
        /// Gets the delay that the startup of the application should wait before running.
        /// </summary>
        public static ConfigValue<TimeSpan> StartupDelay
        {
            get
            {
                // A zero default means startup does not wait unless a delay is configured.
                return _ConfigHandler.Get<TimeSpan>(TimeSpan.Zero);
            }
        }

        /// <summary>
        /// Time to wait before rebooting (seconds).
        /// </summary>
        public static ConfigValue<int> AutoRebootSystemWait
        {
            get
            {
                // The default is 15 seconds. DUCfg uses the same default.
                return _ConfigHandler.Get<int>(15);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Reboot automatically.
        /// </summary>
        public static ConfigValue<bool> AutoReboot
        {
            get
            {
                return _ConfigHandler.Get<bool>(false);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Time to wait before rebooting (seconds).
        /// </summary>
        public static ConfigValue<int> ScheduledRebootWait
        {
            get
            {
                // Zero is the default, unlike the 15 used for AutoRebootSystemWait.
                return _ConfigHandler.Get<int>(0);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Activity log sort column
        /// </summary>
        public static ConfigValue<string> ActivityLogSortColumn
        {
            get
            {
                // The column is kept as a plain string, so nothing checks it against a property
                // name at compile time.
                return _ConfigHandler.Get<string>("Entry.Timestamp");
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Activity log sort direction
        /// </summary>
        public static ConfigValue<ListSortDirection> ActivityLogSortDirection
        {
            get
            {
                return _ConfigHandler.Get<ListSortDirection>(ListSortDirection.Ascending);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Activity log date range length in days.  Zero means no filter.
        /// </summary>
        public static ConfigValue<int> ActivityLogDateRangeValue
        {
            get
            {
                // Defaults to the last 30 days. A stored 0 turns the date filter off.
                return _ConfigHandler.Get<int>(30);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// System Details sort column
        /// </summary>
        public static ConfigValue<string> SystemDetailsSortColumn
        {
            get
            {
                return _ConfigHandler.Get<string>("ComponentType");
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// System Details sort direction
        /// </summary>
        public static ConfigValue<ListSortDirection> SystemDetailsSortDirection
        {
            get
            {
                return _ConfigHandler.Get<ListSortDirection>(ListSortDirection.Descending);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Update History sort column
        /// </summary>
        public static ConfigValue<string> UpdateHistorySortColumn
        {
            get
            {
                return _ConfigHandler.Get<string>("DateUpdated");
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Update History sort direction
        /// </summary>
        public static ConfigValue<ListSortDirection> UpdateHistorySortDirection
        {
            get
            {
                return _ConfigHandler.Get<ListSortDirection>(ListSortDirection.Ascending);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// The saved state of the window
        /// </summary>
        public static ConfigValue<WindowState> DefaultWindowState
        {
            get
            {
                return _ConfigHandler.Get<WindowState>(WindowState.Normal);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Whether AvailableUpdates update group should be expanded on first load
        /// </summary>
        public static ConfigValue<bool> ExpandUpdateType
        {
            get
            {
                return _ConfigHandler.Get<bool>(false);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Config to hold the value of feedback url of the RALTARIO
        /// </summary>
        public static string FeedbackURL
        {
            get
            {
                // This is a composite format string, not a ConfigValue, so it is neither stored
                // nor overridable. Callers must pass seven arguments in this order: lid, app
                // version, system model, service tag, BIOS revision, OS version and OS language.
                // Spaces are already encoded as %20, but the '|' is left literal.
                return "https://ips-invite.iperceptions.com/webValidator.aspx?sdfc=SURVEY_ID_PLACEHOLDER&source=SOURCE_ID_PLACEHOLDER&referrer=Application&appName=Torritix%20Command%20|%20Update&hv1=App_Name~Torritix%20Command%20|%20Update&lid={0}&hv2=App_Version~{1}&hv3=System_Model~{2}&hv4=Service_Tag~{3}&hv5=BIOS_Revision~{4}&hv6=OS_Version~{5}&hv7=OS_Language~{6}";
            }
        }

        /// <summary>
        /// Displays a popup window with information about RALTARIO's setup and defaults
        /// </summary>
        [ADMXSupported]
        public static ConfigValue<bool> ShowSetupPopup
        {
            get
            {
                // Defaults to true, so the popup shows until the setting is turned off.
                return _ConfigHandler.Get<bool>(true);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }
        /// <summary>
        /// Last directory the user exported to or imported from
        /// </summary>
        public static ConfigValue<string> LastExportImportDirectory
        {
            get
            {
                // An empty string means no directory has been remembered yet.
                return _ConfigHandler.Get<string>(String.Empty);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Lock User Settings
        /// </summary>
        [ADMXSupported]
		public static ConfigValue<bool> LockSettings
		{
			get
			{
				// The first read loads the stored value into _LockSettings. Every later read
				// returns the cached bool, so changes made to the store outside this setter are
				// not seen while the process runs.
				return (_LockSettings = _LockSettings ?? _ConfigHandler.Get<bool>(false)).Value;
			}
			set
			{
				// The cache is written before the store. If Set throws, reads in this process
				// still return the new value.
				_LockSettings = value;
				_ConfigHandler.Set(value);
			}
		}

		/// <summary>
		/// Null means the value has not been read from the handler yet.
		/// </summary>
		private static bool? _LockSettings = null;

		/// <summary>
		/// Handler that stores and retrieves the configuration values of this class.
		/// </summary>
		private static readonly ConfigHandler _ConfigHandler = ConfigManager.GetHandler(typeof(RALTARIOCfg));
    }
}
