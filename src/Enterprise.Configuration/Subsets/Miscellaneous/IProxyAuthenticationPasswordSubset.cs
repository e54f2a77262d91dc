/*
 * Subset that holds only the proxy password string, kept apart from the other proxy values.
 */
namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    public interface IProxyAuthenticationPasswordSubset
    {
        string Value { get; }
    }
}
