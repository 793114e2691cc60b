// Stand-in for Prism 4's CompositePresentationEvent<TPayload>: an event carried by the
// EventAggregator. Publish calls every live subscriber whose filter accepts the payload, on the
// publisher's thread or posted to the UI thread. A subscriber not kept alive is held weakly and
// dropped once it has been collected.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.Prism.Events
{
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return this.Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            var subscription = new Subscription(action, keepSubscriberReferenceAlive, filter,
                threadOption == ThreadOption.UIThread ? SynchronizationContext.Current : null);
            lock (this.subscriptions)
            {
                this.subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (this.subscriptions)
            {
                this.subscriptions.RemoveAll(s => s.Matches(subscriber));
            }
        }

        public void Publish(TPayload payload)
        {
            var toCall = new List<Action<TPayload>>();
            lock (this.subscriptions)
            {
                for (int i = this.subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<TPayload> action = this.subscriptions[i].GetAction();
                    if (action == null)
                    {
                        this.subscriptions.RemoveAt(i);
                    }
                    else
                    {
                        toCall.Insert(0, action);
                    }
                }
            }

            foreach (var action in toCall)
            {
                action(payload);
            }
        }

        private sealed class Subscription
        {
            private readonly Action<TPayload> strongAction;
            private readonly WeakReference weakTarget;
            private readonly MethodInfo method;
            private readonly Predicate<TPayload> filter;
            private readonly SynchronizationContext context;

            public Subscription(Action<TPayload> action, bool keepAlive, Predicate<TPayload> filter, SynchronizationContext context)
            {
                if (keepAlive || action.Target == null)
                {
                    this.strongAction = action;
                }
                else
                {
                    this.weakTarget = new WeakReference(action.Target);
                }
                this.method = action.Method;
                this.filter = filter;
                this.context = context;
                this.Token = new SubscriptionToken();
            }

            public SubscriptionToken Token { get; private set; }

            public bool Matches(Action<TPayload> subscriber)
            {
                if (this.strongAction != null)
                {
                    return this.strongAction == subscriber;
                }
                return this.method == subscriber.Method && ReferenceEquals(this.weakTarget.Target, subscriber.Target);
            }

            /// <summary>
            /// The call to make for a payload, or null once a weakly held subscriber is gone.
            /// </summary>
            public Action<TPayload> GetAction()
            {
                Action<TPayload> action = this.strongAction;
                if (action == null)
                {
                    object target = this.weakTarget.Target;
                    if (target == null)
                    {
                        return null;
                    }
                    action = (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), target, this.method);
                }

                return payload =>
                {
                    if (this.filter != null && !this.filter(payload))
                    {
                        return;
                    }
                    if (this.context != null && this.context != SynchronizationContext.Current)
                    {
                        this.context.Post(_ => action(payload), null);
                    }
                    else
                    {
                        action(payload);
                    }
                };
            }
        }
    }
}
