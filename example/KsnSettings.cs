/*
 * Settable cloud-use flag, for building settings by hand.
 */
namespace Enterprise.Scanning.Common.Example
{
    using Configuration.Subsets.Ksn;

    public sealed class KsnSettings : IKsnSettings
    {
        public bool UseCloud { get; set; }
    }
}
