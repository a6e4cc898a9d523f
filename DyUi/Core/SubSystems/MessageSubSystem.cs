using System;
using System.Collections.Generic;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.SubSystems;

namespace DyUi.Core.SubSystems {
    /// <summary>
    /// This is the message sub system class for DyUi.
    /// </summary>
    public class MessageSubSystem : DyUiControllerSubSystem, IMessageSubSystem {
        public class Subscription {
            public Guid Id;
            public IDyUiComponent Component;
            public Func<string, object, bool> Predicate;
            public Action<Guid, string, object> Callback;
        }

        private List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>
        /// Every subscriber whose predicate accepts the event is called, in subscription order; the
        /// publishing component is not used for filtering.
        /// </summary>
        public virtual void PublishEvent(IDyUiComponent component, string eventName, object arg) {
            // Delivered over a copy, so a callback may subscribe during publish; the new
            // subscriber gets the next event.
            foreach (Subscription subscription in this._subscriptions.ToArray()) {
                if (subscription.Predicate(eventName, arg)) {
                    subscription.Callback(subscription.Id, eventName, arg);
                }
            }
        }

        /// <summary>
        /// Duplicate subscriptions are allowed; each gets its own new Guid, which is also passed
        /// back to its callback.
        /// </summary>
        public virtual Guid SubscribeToEvent(IDyUiComponent component, Func<string, object, bool> predicate,
            Action<Guid, string, object> callback) {
            var s = new Subscription {Id = Guid.NewGuid(), Component = component, Predicate = predicate, Callback = callback};
            this._subscriptions.Add(s);

            return s.Id;
        }
    }
}
