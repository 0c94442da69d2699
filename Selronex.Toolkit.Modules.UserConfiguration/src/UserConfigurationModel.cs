/*
 * Exposes a store of user settings as typed properties with change notification, so a settings
 * screen can bind to them. Each property reads and writes a ConfigEntity that is looked up in the
 * user configuration store by the property's own name. A write that changes the value is pushed
 * back to the store and raises PropertyChanged. Apply commits the store, and ResetConfig restores
 * a single entry. The class can also check whether a sync endpoint answers a SOAP connection
 * check, and it finds that endpoint's URL from the option currently selected for that sync kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Humanizer;
using SystemConfigProvider = Selronex.Toolkit.Common.SystemConfigProvider;

namespace Selronex.Toolkit.Modules.UserConfiguration
{
    public class UserConfigurationModel : INotifyPropertyChanged
    {
        private readonly ISystemConfigProvider configProvider;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// The constructor takes this store from the provider once, and every get, set and reset
        /// goes through that same instance.
        /// </summary>
        private readonly IUserAppConfigurationStore userConfig;


        public UserConfigurationModel(ISystemConfigProvider configProvider, ILoggingService loggingService)
        {
            this.configProvider = configProvider;
            this.loggingService = loggingService;
            this.userConfig = configProvider.UserConfiguration;
        }

        public string LogFilesPath => configProvider[SystemConfigProvider.SystemSetting.LoggingFolder];
        public string ExmlRepositoryPath => configProvider[SystemConfigProvider.SystemSetting.ExmlRepoFolder];

        /// <summary>
        /// A key the store does not hold is ignored. The handler is attached only while ResetValue
        /// runs, so any PropertyChanged the entity raises during the reset is relayed from this
        /// model. It is then detached so that later changes to the entity are not relayed.
        /// </summary>
        public void ResetConfig(string key)
        {
            if (userConfig.TryGetConfig(key, out ConfigEntity entity))
            {
                entity.PropertyChanged += Config_PropertyChanged;
                entity.ResetValue();
                entity.PropertyChanged -= Config_PropertyChanged;
            }
        }

        #region config properties

        /// <summary>
        /// Every config property uses nameof as its store key, so renaming a property changes which
        /// entry it reads and writes.
        /// </summary>
        public int DatabaseSizeLimitSelection
        {
            get => GetConfig<int>(nameof(DatabaseSizeLimitSelection));
            set => SetConfig(nameof(DatabaseSizeLimitSelection), value);
        }

        public int LicenceExpiryPeriodSelection
        {
            get => GetConfig<int>(nameof(LicenceExpiryPeriodSelection));
            set => SetConfig(nameof(LicenceExpiryPeriodSelection), value);
        }

        public string FeuuSyncTestEndpointText
        {
            get => GetConfig<string>(nameof(FeuuSyncTestEndpointText));
            set => SetConfig(nameof(FeuuSyncTestEndpointText), value);
        }

        public string XmlSyncTestEndpointText
        {
            get => GetConfig<string>(nameof(XmlSyncTestEndpointText));
            set => SetConfig(nameof(XmlSyncTestEndpointText), value);
        }

        public string FeuuXmlBackupDirectory
        {
            get => GetConfig<string>(nameof(FeuuXmlBackupDirectory));
            set => SetConfig(nameof(FeuuXmlBackupDirectory), value);
        }

        public int SerialCustomBlockSizeText
        {
            get => GetConfig<int>(nameof(SerialCustomBlockSizeText));
            set => SetConfig(nameof(SerialCustomBlockSizeText), value);
        }

        public int TcpIpCustomBlockSizeText
        {
            get => GetConfig<int>(nameof(TcpIpCustomBlockSizeText));
            set => SetConfig(nameof(TcpIpCustomBlockSizeText), value);
        }

        public string UserConfigsRootDirectory
        {
            get => GetConfig<string>(nameof(UserConfigsRootDirectory));
            set => SetConfig(nameof(UserConfigsRootDirectory), value);
        }

        public string InverterFaultLogsDirectory
        {
            get => GetConfig<string>(nameof(InverterFaultLogsDirectory));
            set => SetConfig(nameof(InverterFaultLogsDirectory), value);
        }

        public bool AutoPlfReconnect
        {
            get => GetConfig<bool>(nameof(AutoPlfReconnect));
            set => SetConfig(nameof(AutoPlfReconnect), value);
        }

        public bool WarnOnLicenceExpiry
        {
            get => GetConfig<bool>(nameof(WarnOnLicenceExpiry));
            set => SetConfig(nameof(WarnOnLicenceExpiry), value);
        }

        public bool AllowClearXml
        {
            get => GetConfig<bool>(nameof(AllowClearXml));
            set => SetConfig(nameof(AllowClearXml), value);
        }

        public bool ExpressEdition
        {
            get => GetConfig<bool>(nameof(ExpressEdition));
            set => SetConfig(nameof(ExpressEdition), value);
        }

        public bool UseSerialCustomBlock
        {
            get => GetConfig<bool>(nameof(UseSerialCustomBlock));
            set => SetConfig(nameof(UseSerialCustomBlock), value);
        }

        public bool UseTcpIpCustomBlock
        {
            get => GetConfig<bool>(nameof(UseTcpIpCustomBlock));
            set => SetConfig(nameof(UseTcpIpCustomBlock), value);
        }

        public bool UseFeuuSyncEndpointPreference
        {
            get => GetConfig<bool>(nameof(UseFeuuSyncEndpointPreference));
            set => SetConfig(nameof(UseFeuuSyncEndpointPreference), value);
        }

        public bool UseXmlSyncEndpointPreference
        {
            get => GetConfig<bool>(nameof(UseXmlSyncEndpointPreference));
            set => SetConfig(nameof(UseXmlSyncEndpointPreference), value);
        }

        public bool VerboseLogging
        {
            get => GetConfig<bool>(nameof(VerboseLogging));
            set => SetConfig(nameof(VerboseLogging), value);
        }

        public bool WarnOnDatabaseSizeLimitExceeded
        {
            get => GetConfig<bool>(nameof(WarnOnDatabaseSizeLimitExceeded));
            set => SetConfig(nameof(WarnOnDatabaseSizeLimitExceeded), value);
        }

        public bool ShowHiddenConfigs
        {
            get => GetConfig<bool>(nameof(ShowHiddenConfigs));
            set => SetConfig(nameof(ShowHiddenConfigs), value);
        }

        /// <summary>
        /// Returns "Internal" and "External", and adds "Test" only in developer mode. A selected
        /// option, lowercased, becomes the index into the endpoint map in IsEndPointResponding.
        /// </summary>
        public IList<string> SyncEndpointSelectionOptions(bool isDeveloperMode)
        {
            return GetSyncSelections(isDeveloperMode).ToList();
        }

        private IEnumerable<string> GetSyncSelections(bool isDeveloperMode)
        {
            yield return "Internal";
            yield return "External";
            if (isDeveloperMode) yield return "Test";
        }

        public string FeuuSyncEndpointSelection
        {
            get => GetConfig<string>(nameof(FeuuSyncEndpointSelection));
            set => SetConfig(nameof(FeuuSyncEndpointSelection), value);
        }

        public string XmlSyncEndpointSelection
        {
            get => GetConfig<string>(nameof(XmlSyncEndpointSelection));
            set => SetConfig(nameof(XmlSyncEndpointSelection), value);
        }

        /// <summary>
        /// Range(1, 30) yields 1 through 30, and Reverse makes the list run from 30 down to 1.
        /// </summary>
        public IList<int> LicenceExpiryPeriodOptions => Enumerable.Range(1, 30).Reverse().ToList();
        public IList<int> DatabaseSizeLimitOptions => new int[] {1, 2, 5, 10, 20, 50};

        #endregion

        public void Apply() => userConfig.Apply();

        /// <summary>
        /// When the key is missing, the result is default(T), which is 0 for int, false for bool
        /// and null for string.
        /// </summary>
        public T GetConfig<T>(string key)
        {
            if (this.userConfig.TryGetConfig(key, out ConfigEntity entity))
                return entity.Get<T>();
            return default(T);
        }

        /// <summary>
        /// The store is updated only when the key exists and the new value differs from the stored
        /// one. Setting the same value raises no notification.
        /// </summary>
        public void SetConfig<T>(string key, T value)
        {
            if (this.userConfig.TryGetConfig(key, out ConfigEntity entity))
                if (!entity.Get<T>().Equals(value))
                {
                    // Set comes first, then AddOrUpdate, so the store holds the new value before
                    // OnPropertyChanged raises the model's property name. Listeners that read the
                    // property back therefore see the update. The temporary handler also relays
                    // any name the entity raises itself.
                    entity.PropertyChanged += Config_PropertyChanged;
                    entity.Set(value);
                    this.userConfig.AddOrUpdate(entity);
                    OnPropertyChanged(key);
                    entity.PropertyChanged -= Config_PropertyChanged;
                }
        }

        public void SetVerboseLogging()
        {
            // Passes the current VerboseLogging setting to the logging service for the "applog"
            // log. Changing the property alone does not do this.
            this.loggingService.SetVerbose(VerboseLogging, "applog");
        }


        /// <summary>
        /// Check that the underlying service is alive at the address provided. 
        /// </summary>
        /// <returns>true if service is alive</returns>
        public bool IsUrlValidService(string address)
        {
            // A null or empty address returns false and makes no network call.
            if (string.IsNullOrEmpty(address))
                return false;
            string soapAction = "CheckConnection";
            string wsNameSpace = "http://toolvendor.example/CheckConnection";
            var soapHeader = new Dictionary<string, string>();
            try
            {
                // Sends a CheckConnection request with an empty header dictionary and parses the
                // reply as XML. Any transport or parse failure is caught below, logged, and
                // returns false.
                XDocument doc = XDocument.Parse(SoapHelper.SendSoapRequest(address, soapAction, soapHeader, wsNameSpace, false));

                // Elements are matched by local name only, so any namespace on the result element
                // is ignored.
                XElement node = doc?.Descendants()?.FirstOrDefault(n => n.Name.LocalName == "CheckConnectionResult");
                if (node == null)
                {
                    this.loggingService.Error(GetType(), "IsUriValidService no valid xml results for: " + address);
                    return false;
                }

                // If the text does not parse as a boolean, returnVal stays false. Only a
                // case-insensitive "true" reports the service as alive.
                bool.TryParse(node.Value, out bool returnVal);
                return returnVal;
            }
            catch (Exception ex)
            {
                this.loggingService.Error(GetType(), $"IsUriValidService for address: {address}", ex);
                return false;
            }
        }

        public bool IsEndPointResponding(string key)
        {
            // Builds the name of the selection property from the key, for example "feuu" becomes
            // "Feuu" and then "FeuuSyncEndpointSelection". A key that maps to no such property
            // leaves the selection null.
            var endpoint = key.Titleize() + "SyncEndpointSelection";
            string url;
            try
            {
                // The property is read by reflection, so this method depends on the naming pattern
                // of the endpoint-selection properties above.
                var selection = typeof(UserConfigurationModel).GetProperty(endpoint)?.GetValue(this, null) as string;
                // The lowercased selection indexes the provider's endpoint map for this key, for
                // example "External" becomes "external". Any exception during the lookup is
                // logged, and the method returns false without sending a request.
                url = configProvider.SyncEndPoint(key)[selection?.ToLower()];
            }
            catch (Exception exception)
            {
                this.loggingService.Error(GetType(), "IsEndpointResponding: " + key, exception);
                return false;
            }

            return IsUrlValidService(url);
        }

        /// <summary>
        /// Re-raises the entity's property name unchanged from this model. Handlers are attached
        /// only while a reset or set is running.
        /// </summary>
        private void Config_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the null-conditional invoke, so raising with no subscribers does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
