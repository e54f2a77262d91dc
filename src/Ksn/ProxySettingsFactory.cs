/*
 * Builds ProxySettings from three configuration subsets: the main proxy settings plus separate
 * login and password subsets. Create marks the proxy as used only when it is switched on and its
 * address is not blank, and it adjusts the address schema according to the flag.
 * CreateSettingsFromIE builds settings from a single true argument without reading configuration.
 */
namespace Enterprise.Scanning.Common.Ksn
{
    using Configuration;
    using Configuration.Subsets.Miscellaneous;
    using Eka.Interfaces;
    using Enterprise.Common;

    public static class ProxySettingsFactory
    {
        public static ProxySettings Create(
            IConfigurationManager configurationManager,
            bool isProxyAddressHttpSchemaRequired = false)
        {
            var proxySettings = configurationManager.Load<IProxySettings2>();
            var proxyAuthenticationLoginSubset = configurationManager.Load<IProxyAuthenticationLoginSubset>();
            var proxyAuthenticationPasswordSubset = configurationManager.Load<IProxyAuthenticationPasswordSubset>();

            return new ProxySettings(
                proxySettings.UseProxy && proxySettings.ProxyAddress.IsNotBlank(),
                isProxyAddressHttpSchemaRequired
                    ? proxySettings.ProxyAddress.AddHttpSchemaToSupportHttpsConnections()
                    : proxySettings.ProxyAddress.ClearSchemaIfRequired(),
                proxySettings.ProxyPort,
                proxySettings.UseProxyAuthentication,
                proxySettings.BypassProxyForLocalAddresses,
                proxyAuthenticationLoginSubset.Value,
                proxyAuthenticationPasswordSubset.Value);
        }

        public static ProxySettings CreateSettingsFromIE()
        {
            return new ProxySettings(true);
        }
    }
}
