/*
 * Keeps one combined delegate per subset type and invokes it when that type is raised.
 */
namespace Enterprise.Scanning.Common.Example
{
    using System;
    using System.Collections.Generic;
    using Configuration.UpdateNotifications;

    public sealed class SubsetUpdatedEventSource : IAfterSubsetUpdatedEventSource
    {
        public void SubscribeToSubsetUpdatedEvent(Type subsetType, Action handler)
        {
            // Null plus a handler yields the handler itself. Repeat subscriptions chain, and each
            // one runs once per raise.
            _handlers[subsetType] = _handlers.GetValueOrDefault(subsetType) + handler;
        }

        public void RaiseSubsetUpdated(Type subsetType)
        {
            // A type with no subscribers gives null, so raising it does nothing.
            _handlers.GetValueOrDefault(subsetType)?.Invoke();
        }

        private readonly Dictionary<Type, Action> _handlers = new Dictionary<Type, Action>();
    }
}
