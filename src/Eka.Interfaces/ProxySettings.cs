/*
 * Immutable proxy settings that are built in one of two ways: with every value given explicitly,
 * or with only the flag that says whether to follow the system settings.
 */
namespace Eka.Interfaces
{
    public sealed class ProxySettings
    {
        public ProxySettings(
            bool useProxy,
            string proxyAddress,
            int proxyPort,
            bool useProxyAuthentication,
            bool bypassProxyForLocalAddresses,
            string login,
            string password)
        {
            // This constructor leaves UseSystemProxySettings false, so explicit values and the
            // system flag are never set together.
            UseProxy = useProxy;
            ProxyAddress = proxyAddress;
            ProxyPort = proxyPort;
            UseProxyAuthentication = useProxyAuthentication;
            BypassProxyForLocalAddresses = bypassProxyForLocalAddresses;
            Login = login;
            Password = password;
        }

        /// <summary>
        /// With true, the proxy is taken from the system browser settings.
        /// </summary>
        public ProxySettings(bool useSystemProxySettings)
        {
            // All other properties keep their defaults here: false flags, a null address, login
            // and password, and port zero.
            UseSystemProxySettings = useSystemProxySettings;
        }

        public bool UseSystemProxySettings { get; }

        public bool UseProxy { get; }

        public string ProxyAddress { get; }

        public int ProxyPort { get; }

        public bool UseProxyAuthentication { get; }

        public bool BypassProxyForLocalAddresses { get; }

        public string Login { get; }

        public string Password { get; }
    }
}
