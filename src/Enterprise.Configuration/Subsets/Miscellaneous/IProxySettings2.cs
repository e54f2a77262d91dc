/*
 * Read-only proxy subset without credentials, which are stored as the separate login and password
 * subsets.
 */
namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    public interface IProxySettings2
    {
        bool UseProxy { get; }

        string ProxyAddress { get; }

        int ProxyPort { get; }

        bool UseProxyAuthentication { get; }

        bool BypassProxyForLocalAddresses { get; }
    }
}
