/*
 * Gives a component access to messaging by forwarding to the controller's message subsystem,
 * tagged with the owning component.
 */
using System;
using DyUi.Base.Interfaces.Services;

namespace DyUi.Core.Services {
    /// <summary>
    /// This is the message service class for DyUi.
    /// </summary>
    public class MessageService : DyUiService, IMessageService {
        public Guid Subscribe(Func<string, object, bool> predicate, Action<Guid, string, object> callback) {
            // The returned Guid is the subscription id that the callback later receives as its
            // first argument.
            return this.Controller.MessageSubSystem.SubscribeToEvent(this.Component, predicate, callback);
        }

        public void Publish(string eventName, object args) {
            this.Controller.MessageSubSystem.PublishEvent(this.Component, eventName, args);
        }
    }
}
