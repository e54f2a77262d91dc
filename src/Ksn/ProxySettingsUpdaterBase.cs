/*
 * Pushes freshly built proxy settings to a consumer and then raises ProxySettingsUpdated;
 * subclasses supply the settings and decide when to refresh.
 */
namespace Enterprise.Scanning.Common.Ksn
{
    using System;
    using Enterprise.Common;
    using Configuration;
    using Eka.Interfaces;

    public abstract class ProxySettingsUpdaterBase : IProxySettingsUpdatedEventProvider
    {
        /// <summary>
        /// Starting with a handler keeps the event non-null, so UpdateProxySettings can invoke it
        /// directly.
        /// </summary>
        public event Action ProxySettingsUpdated = Actions.DoNothing;

        protected ProxySettingsUpdaterBase(IProxySettingsConsumer proxySettingsConsumer,
            IConfigurationManager configurationManager)
        {
            // Set before UpdateProxySettings, because overrides of GetProxySettings read it while
            // this constructor is still running.
            ConfigurationManager = configurationManager;
            _proxySettingsConsumer = proxySettingsConsumer;
            UpdateProxySettings();
        }

        protected IConfigurationManager ConfigurationManager { get; }

        protected abstract ProxySettings GetProxySettings();

        protected void UpdateProxySettings()
        {
            _proxySettingsConsumer.SetProxySettings(GetProxySettings());
            ProxySettingsUpdated();
        }

        private readonly IProxySettingsConsumer _proxySettingsConsumer;
    }
}
