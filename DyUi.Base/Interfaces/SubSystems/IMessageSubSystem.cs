/*
 * Declares a controller subsystem that publishes named events with an argument. Subscribers supply
 * a predicate over the event name and argument plus a callback, and get back a Guid.
 */
using System;

namespace DyUi.Base.Interfaces.SubSystems
{
    /// <summary>
    /// The DyUi message/event subsystem.
    /// </summary>
    public interface IMessageSubSystem : IDyUiControllerSubSystem
    {
        void PublishEvent(IDyUiComponent component, string eventName, object arg);

        Guid SubscribeToEvent(IDyUiComponent component, Func<string, object, bool> predicate,
            Action<Guid,string,object> callback);
    }
}
