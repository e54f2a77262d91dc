/*
 * Checks that ProxySettingsUpdater hands settings to its consumer once at construction and
 * subscribes to the three proxy subsets. On an update, it must rebuild the settings, hand them
 * over and raise ProxySettingsUpdated.
 */
namespace Enterprise.Scanning.Common.Tests
{
    using System;
    using System.Collections.Generic;
    using Configuration.Subsets.Miscellaneous;
    using Configuration.UpdateNotifications;
    using Eka.Interfaces;
    using Ksn;
    using Xunit;

    public sealed class ProxySettingsUpdaterTests
    {
        [Fact]
        public void SubsetUpdate_HandsNewSettingsToConsumerAndRaisesEvent()
        {
            var configuration = new FakeProxyConfiguration();
            var eventSource = new FakeEventSource();
            var consumer = new FakeConsumer();
            var updater = new ProxySettingsUpdater(configuration, eventSource, consumer);
            var raisedCount = 0;
            // This subscribes after construction, so the initial hand-over cannot be counted; a
            // raisedCount of 1 comes only from the update.
            updater.ProxySettingsUpdated += () => raisedCount++;

            Assert.Equal("proxy.local", Assert.Single(consumer.Handed).ProxyAddress);

            configuration.Password = "changed";
            // Invoking the stored password handler directly simulates an update. The new password
            // reaching the consumer shows that the settings are reloaded, not cached.
            eventSource.Handlers[typeof (IProxyAuthenticationPasswordSubset)]();

            Assert.Equal(2, consumer.Handed.Count);
            Assert.Equal("changed", consumer.Handed[1].Password);
            Assert.Equal(1, raisedCount);
            // Three entries mean one subscription each for the settings, login and password
            // subsets.
            Assert.Equal(3, eventSource.Handlers.Count);
        }

        private sealed class FakeEventSource : IAfterSubsetUpdatedEventSource
        {
            public void SubscribeToSubsetUpdatedEvent(Type subsetType, Action handler)
            {
                // Add throws on a duplicate type, so subscribing twice to the same subset fails
                // the test.
                Handlers.Add(subsetType, handler);
            }

            public Dictionary<Type, Action> Handlers { get; } = new Dictionary<Type, Action>();
        }

        private sealed class FakeConsumer : IProxySettingsConsumer
        {
            public void SetProxySettings(ProxySettings proxySettings)
            {
                Handed.Add(proxySettings);
            }

            public List<ProxySettings> Handed { get; } = new List<ProxySettings>();
        }
    }
}
