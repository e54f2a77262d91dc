/*
 * Settable password subset whose Value stays null unless assigned.
 */
namespace Enterprise.Scanning.Common.Example
{
    using Configuration.Subsets.Miscellaneous;

    public sealed class ProxyPasswordSubset : IProxyAuthenticationPasswordSubset
    {
        public string Value { get; set; }
    }
}
