/*
 * Checks that ShouldUseKsn needs the UseCloud setting, the passed cloud flag and an Unlimited
 * level together, and that it does not query licensing when the setting is off.
 */
namespace Enterprise.Scanning.Common.Tests
{
    using Configuration.Subsets.Ksn;
    using Eka.Interfaces.Licensing;
    using Enterprise.Common.Licensing;
    using Xunit;

    public sealed class ProductFeaturesFunctionalityCheckerTests
    {
        /// <summary>
        /// Each row after the all-true case turns off one condition. For example, true, true, None
        /// gives false because the level is not Unlimited.
        /// </summary>
        [Theory]
        [InlineData(true, true, FunctionalityLevel.Unlimited, true)]
        [InlineData(true, true, FunctionalityLevel.None, false)]
        [InlineData(true, false, FunctionalityLevel.Unlimited, false)]
        public void ShouldUseKsn_NeedsSettingFlagAndUnlimitedLevel(
            bool useCloud, bool isKsnCloudEnabled, FunctionalityLevel level, bool expected)
        {
            var checker = new ProductFeaturesFunctionalityChecker(new FakeLicensing { Level = level });

            Assert.Equal(expected, checker.ShouldUseKsn(isKsnCloudEnabled, new FakeKsnSettings { UseCloud = useCloud }));
        }

        [Fact]
        public void ShouldUseKsn_WithCloudOff_DoesNotAskLicensing()
        {
            var licensing = new FakeLicensing { Level = FunctionalityLevel.Unlimited };
            var checker = new ProductFeaturesFunctionalityChecker(licensing);

            Assert.False(checker.ShouldUseKsn(true, new FakeKsnSettings { UseCloud = false }));
            // A zero count shows the setting is checked before licensing, so a false setting skips
            // the licence query entirely.
            Assert.Equal(0, licensing.AskedCount);
        }

        private sealed class FakeLicensing : ILicensingStatusProvider
        {
            public LicensingStatusInfo GetLicensingStatusInfo()
            {
                // Counting calls lets a test prove that the licence status was never requested.
                AskedCount++;
                return new LicensingStatusInfo(Level);
            }

            /// <summary>
            /// Level defaults to None, the first enum member, unless a test sets it.
            /// </summary>
            public FunctionalityLevel Level { get; set; }

            public int AskedCount { get; private set; }
        }

        private sealed class FakeKsnSettings : IKsnSettings
        {
            public bool UseCloud { get; set; }
        }
    }
}
