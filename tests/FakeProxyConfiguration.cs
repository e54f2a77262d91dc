/*
 * Test double for proxy configuration. Its defaults give a scheme-prefixed address, port 3128, all
 * flags true and fixed credentials, and each value can be set per test.
 */
namespace Enterprise.Scanning.Common.Tests
{
    using Configuration;
    using Configuration.Subsets.Miscellaneous;

    /// <summary>
    /// Stores the three proxy subsets in one object and loads each of them as itself.
    /// </summary>
    internal sealed class FakeProxyConfiguration : IConfigurationManager, IProxySettings2,
        IProxyAuthenticationLoginSubset, IProxyAuthenticationPasswordSubset
    {
        public T Load<T>()
        {
            // The cast through object compiles for any T but throws InvalidCastException for a
            // type that this class does not implement.
            return (T) (object) this;
        }

        public bool UseProxy { get; set; } = true;

        public string ProxyAddress { get; set; } = "https://proxy.local";

        public int ProxyPort { get; set; } = 3128;

        public bool UseProxyAuthentication { get; set; } = true;

        public bool BypassProxyForLocalAddresses { get; set; } = true;

        public string Login { get; set; } = "user";

        public string Password { get; set; } = "secret";

        /// <summary>
        /// These explicit implementations map the two same-named Value members to Login and
        /// Password, so both subsets can live on one object.
        /// </summary>
        string IProxyAuthenticationLoginSubset.Value => Login;

        string IProxyAuthenticationPasswordSubset.Value => Password;
    }
}
