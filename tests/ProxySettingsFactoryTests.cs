/*
 * Checks how ProxySettingsFactory builds ProxySettings from stored subsets: every value passed
 * through, the scheme removed or added, the proxy turned off, and the variant that follows the
 * system settings.
 */
namespace Enterprise.Scanning.Common.Tests
{
    using Ksn;
    using Xunit;

    public sealed class ProxySettingsFactoryTests
    {
        [Fact]
        public void Create_PassesEveryStoredValueAndClearsScheme()
        {
            var settings = ProxySettingsFactory.Create(new FakeProxyConfiguration());

            Assert.True(settings.UseProxy);
            Assert.Equal("proxy.local", settings.ProxyAddress);
            Assert.Equal(3128, settings.ProxyPort);
            Assert.True(settings.UseProxyAuthentication);
            Assert.True(settings.BypassProxyForLocalAddresses);
            Assert.Equal("user", settings.Login);
            Assert.Equal("secret", settings.Password);
            Assert.False(settings.UseSystemProxySettings);
        }

        [Theory]
        [InlineData("proxy.local", "http://proxy.local")]
        [InlineData("https://proxy.local", "https://proxy.local")]
        public void Create_WithHttpSchemaRequired_AddsHttpOnlyWhereNoSchemeIs(string address, string expected)
        {
            var configuration = new FakeProxyConfiguration { ProxyAddress = address };

            Assert.Equal(expected, ProxySettingsFactory.Create(configuration, true).ProxyAddress);
        }

        /// <summary>
        /// Either a false UseProxy or a whitespace-only address alone turns the proxy off, even
        /// when the other value says to use it.
        /// </summary>
        [Theory]
        [InlineData(true, " ")]
        [InlineData(false, "proxy.local")]
        public void Create_ProxyIsUnusedWhenDisabledOrAddressBlank(bool useProxy, string address)
        {
            var configuration = new FakeProxyConfiguration { UseProxy = useProxy, ProxyAddress = address };

            Assert.False(ProxySettingsFactory.Create(configuration).UseProxy);
        }

        [Fact]
        public void CreateSettingsFromIE_UsesSystemProxySettings()
        {
            // This needs no configuration and yields settings that follow the system proxy.
            Assert.True(ProxySettingsFactory.CreateSettingsFromIE().UseSystemProxySettings);
        }
    }
}
