using Torritix.Asimov.Configuration;
using System.ComponentModel;
using System.Windows;

namespace Torritix.App.Core.Configuration
{
    /// <summary>
    /// Define all settings of Update and their defaults.
    /// </summary>
    public static class DUCfg
    {
        #region Registry Configuration Fields
        ///<summary>Constant for getting Registry locations for saving user settings for CommandUpdate and Update.</summary>
        public const string REGISTRY_STORAGE_CFG_LOCATION = @"HKEY_LOCAL_MACHINE\SOFTWARE\Torritix\UpdateService\Clients\Update\Preferences\Cfg";
        #endregion

        /// <summary>
        /// Installer download address for Update. The path differs from CommandUpdate's only in the
        /// last folder.
        /// </summary>
        public const string TorritixCommandURL = "https://updater.example/non_du/ClientService/update/installer.exe";

        /// <summary>
        /// Same seven placeholders, in the same order, as FeedbackURL below. Only the app name
        /// differs.
        /// </summary>
        public const string FeedbackURLCyberel = "https://ips-invite.iperceptions.com/webValidator.aspx?sdfc=SURVEY_ID_PLACEHOLDER&source=SOURCE_ID_PLACEHOLDER&referrer=Application&appName=Cyberel%20Update&hv1=App_Name~Cyberel%20Update&lid={0}&hv2=App_Version~{1}&hv3=System_Model~{2}&hv4=Service_Tag~{3}&hv5=BIOS_Revision~{4}&hv6=OS_Version~{5}&hv7=OS_Language~{6}";
        /// <summary>
        /// Callers fill {0}..{6} with lid, app version, model, service tag, BIOS revision, OS
        /// version and OS language.
        /// </summary>
        public const string FeedbackURL = "https://ips-invite.iperceptions.com/webValidator.aspx?sdfc=SURVEY_ID_PLACEHOLDER&source=SOURCE_ID_PLACEHOLDER&referrer=Application&appName=Torritix%20Update&hv1=App_Name~Torritix%20Update&lid={0}&hv2=App_Version~{1}&hv3=System_Model~{2}&hv4=Service_Tag~{3}&hv5=BIOS_Revision~{4}&hv6=OS_Version~{5}&hv7=OS_Language~{6}";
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
        /// Flag for auto reboot option in DUU.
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
        public static ConfigValue<int> AutoRebootSystemWait
        {
            get
            {
                // The default is 15 seconds, the same as in RALTARIOCfg.
                return _ConfigHandler.Get<int>(15);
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
                // Descending is the default here, matching RALTARIOCfg's System Details sort.
                return _ConfigHandler.Get<ListSortDirection>(ListSortDirection.Descending);
            }
            set
            {
                _ConfigHandler.Set(value);
            }
        }

        /// <summary>
        /// Handler that stores and retrieves the configuration values of this class.
        /// </summary>
        private static readonly ConfigHandler _ConfigHandler = ConfigManager.GetHandler(typeof(DUCfg));
    }
}
