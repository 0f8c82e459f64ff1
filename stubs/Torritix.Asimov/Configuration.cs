// Stand-in for the configuration part of the maker's Asimov framework (Torritix.Asimov.Configuration),
// which no registry serves: it keeps each setting in the registry, under the settings class's own key.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace Torritix.Asimov.Configuration
{
    /// <summary>
    /// The value of one setting; converts to and from the value itself.
    /// </summary>
    public struct ConfigValue<T>
    {
        private readonly T _Value;

        private ConfigValue(T value)
        {
            _Value = value;
        }

        /// <summary>
        /// Gets the value of the setting.
        /// </summary>
        public static implicit operator T(ConfigValue<T> configValue)
        {
            return configValue._Value;
        }

        /// <summary>
        /// Wraps a value to be stored as a setting.
        /// </summary>
        public static implicit operator ConfigValue<T>(T value)
        {
            return new ConfigValue<T>(value);
        }
    }

    /// <summary>
    /// Marks a setting that an administrator's policy may set: a value under the settings class's
    /// ADMX_REGISTRY_STORAGE_CFG_LOCATION key wins over the user's.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ADMXSupportedAttribute : Attribute
    {
    }

    /// <summary>
    /// Hands out the handler of each settings class.
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// Gets the handler that stores the settings of the given class.
        /// </summary>
        public static ConfigHandler GetHandler(Type settingsType)
        {
            return new ConfigHandler(settingsType);
        }
    }

    /// <summary>
    /// Stores and retrieves the settings of one class, each as a registry value named after its property.
    /// </summary>
    public class ConfigHandler
    {
        private readonly Type _SettingsType;
        private readonly string _Location;
        private readonly string _PolicyLocation;

        internal ConfigHandler(Type settingsType)
        {
            _SettingsType = settingsType;
            _Location = GetLocation("REGISTRY_STORAGE_CFG_LOCATION");
            _PolicyLocation = GetLocation("ADMX_REGISTRY_STORAGE_CFG_LOCATION");
        }

        /// <summary>
        /// Gets the stored value of the calling setting, else the default.
        /// </summary>
        public ConfigValue<T> Get<T>(T defaultValue, [CallerMemberName] string name = null)
        {
            return Get(() => defaultValue, name);
        }

        /// <summary>
        /// Gets the stored value of the calling setting, else the value that the default gives.
        /// </summary>
        public ConfigValue<T> Get<T>(Func<T> defaultValue, [CallerMemberName] string name = null)
        {
            object stored = null;
            if ((null != _PolicyLocation) && _SettingsType.GetProperty(name).IsDefined(typeof(ADMXSupportedAttribute), false))
            {
                stored = Registry.GetValue(_PolicyLocation, name, null);
            }
            stored = stored ?? Registry.GetValue(_Location, name, null);
            if (null == stored)
            {
                return defaultValue();
            }
            if (stored is string)
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString((string)stored);
            }
            return (T)Convert.ChangeType(stored, typeof(T));
        }

        /// <summary>
        /// Stores the value of the calling setting.
        /// </summary>
        public void Set<T>(ConfigValue<T> value, [CallerMemberName] string name = null)
        {
            Registry.SetValue(_Location, name, (T)value);
        }

        private string GetLocation(string fieldName)
        {
            FieldInfo field = _SettingsType.GetField(fieldName);
            return (null == field) ? null : (string)field.GetValue(null);
        }
    }
}
