/*
 * Combines a caller-supplied cloud flag, the Ksn settings and the licensing status into feature
 * decisions. Updates need an unlimited functionality level, external services need that level and
 * the flag, and Ksn use also needs UseCloud in the settings.
 */
namespace Enterprise.Scanning.Common
{
    using Eka.Interfaces.Licensing;
    using Configuration.Subsets.Ksn;
    using Enterprise.Common.Licensing;

    public sealed class ProductFeaturesFunctionalityChecker
    {
        public ProductFeaturesFunctionalityChecker(
            ILicensingStatusProvider licensingStatusProvider)
        {
            _licensingStatusProvider = licensingStatusProvider;
        }

        public bool ShouldUseKsn(
            bool isKsnCloudEnabled,
            IKsnSettings ksnSettings)
        {
            // Short-circuits, so the licensing status is queried only when UseCloud is set and the
            // flag is true.
            return ksnSettings.UseCloud &&
                   AreExternalServicesAllowed(isKsnCloudEnabled);
        }

        public bool IsFunctionalityWithUpdatesAllowed()
        {
            return _licensingStatusProvider.GetLicensingStatusInfo()
                .FunctionalityLevel == FunctionalityLevel.Unlimited;
        }

        public bool AreExternalServicesAllowed(bool isKsnCloudEnabled)
        {
            return isKsnCloudEnabled && IsFunctionalityWithUpdatesAllowed();
        }

        private readonly ILicensingStatusProvider _licensingStatusProvider;
    }
}
