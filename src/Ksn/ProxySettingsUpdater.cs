/*
 * Keeps a proxy settings consumer current with configuration. The base constructor pushes settings
 * once, and this constructor then subscribes to updates of each subset that affects the proxy, so
 * any change rebuilds and pushes the settings again. Settings come from
 * ProxySettingsFactory.Create without the http schema option.
 */
namespace Enterprise.Scanning.Common.Ksn
{
    using System;
    using Configuration;
    using Configuration.Subsets.Miscellaneous;
    using Configuration.UpdateNotifications;
    using Eka.Interfaces;

    public sealed class ProxySettingsUpdater : ProxySettingsUpdaterBase
    {
        public ProxySettingsUpdater(
            IConfigurationManager configurationManager,
            IAfterSubsetUpdatedEventSource subsetUpdatedEventSource,
            IProxySettingsConsumer proxySettingsConsumer) : base(proxySettingsConsumer, configurationManager)
        {
            foreach (var proxySettingsInvalidatingSubset in ProxySettingsInvalidatingSubsets)
            {
                subsetUpdatedEventSource
                    .SubscribeToSubsetUpdatedEvent(proxySettingsInvalidatingSubset, UpdateProxySettings);
            }
        }

        /// <summary>
        /// Holds the same three subsets that Create reads; a subset left out of this list would not
        /// trigger a refresh when it changes.
        /// </summary>
        public static readonly Type[] ProxySettingsInvalidatingSubsets =
        {
            typeof (IProxySettings2),
            typeof (IProxyAuthenticationLoginSubset),
            typeof (IProxyAuthenticationPasswordSubset)
        };

        protected override ProxySettings GetProxySettings()
        {
            return ProxySettingsFactory.Create(ConfigurationManager);
        }
    }
}
