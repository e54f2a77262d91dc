/*
 * Read-only cloud flag, which ShouldUseKsn requires along with an Unlimited licence.
 */
namespace Enterprise.Configuration.Subsets.Ksn
{
    public interface IKsnSettings
    {
        bool UseCloud { get; }
    }
}
