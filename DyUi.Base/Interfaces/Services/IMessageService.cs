using System;

namespace DyUi.Base.Interfaces.Services
{
    /// <summary>
    /// Publishes and subscribes on behalf of one component, through the message subsystem.
    /// </summary>
    public interface IMessageService : IDyUiService, IDyUiComponent
    {
        /// <summary>
        /// Returns the subscription's Guid, which is also passed back to the callback.
        /// </summary>
        Guid Subscribe(Func<string, object, bool> predicate, Action<Guid, string, object> callback);

        /// <summary>
        /// Delivers args under eventName to every subscriber whose predicate accepts them.
        /// </summary>
        void Publish(string eventName, object args);
    }
}
