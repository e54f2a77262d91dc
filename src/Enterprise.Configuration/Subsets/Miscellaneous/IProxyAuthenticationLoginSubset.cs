/*
 * Subset that holds only the proxy login string, kept apart from the other proxy values.
 */
namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    public interface IProxyAuthenticationLoginSubset
    {
        string Value { get; }
    }
}
