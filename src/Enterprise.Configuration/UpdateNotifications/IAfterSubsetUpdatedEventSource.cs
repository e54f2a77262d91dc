namespace Enterprise.Configuration.UpdateNotifications
{
    using System;

    public interface IAfterSubsetUpdatedEventSource
    {
        /// <summary>
        /// The handler is called after each update of the stored subset of the given type.
        /// </summary>
        void SubscribeToSubsetUpdatedEvent(Type subsetType, Action handler);
    }
}
