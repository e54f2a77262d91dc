/*
 * Exposes an event raised after proxy settings have been refreshed and pushed.
 */
namespace Enterprise.Scanning.Common.Ksn
{
    using System;

    public interface IProxySettingsUpdatedEventProvider
    {
        event Action ProxySettingsUpdated;
    }
}
