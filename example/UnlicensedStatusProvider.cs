namespace Enterprise.Scanning.Common.Example
{
    using Eka.Interfaces.Licensing;
    using Enterprise.Common.Licensing;

    /// <summary>
    /// Never reports Unlimited, so the example stays behind the licence check.
    /// </summary>
    public sealed class UnlicensedStatusProvider : ILicensingStatusProvider
    {
        public LicensingStatusInfo GetLicensingStatusInfo()
        {
            return new LicensingStatusInfo(FunctionalityLevel.None);
        }
    }
}
