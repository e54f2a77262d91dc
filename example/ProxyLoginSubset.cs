/*
 * Settable login subset whose Value stays null unless assigned.
 */
namespace Enterprise.Scanning.Common.Example
{
    using Configuration.Subsets.Miscellaneous;

    public sealed class ProxyLoginSubset : IProxyAuthenticationLoginSubset
    {
        public string Value { get; set; }
    }
}
