/*
 * Mutable proxy subset. Because the stored object is itself returned on load, changing a property
 * after storing it changes what the next load sees.
 */
namespace Enterprise.Scanning.Common.Example
{
    using Configuration.Subsets.Miscellaneous;

    public sealed class ProxySubset : IProxySettings2
    {
        public bool UseProxy { get; set; }

        public string ProxyAddress { get; set; }

        public int ProxyPort { get; set; }

        public bool UseProxyAuthentication { get; set; }

        public bool BypassProxyForLocalAddresses { get; set; }
    }
}
