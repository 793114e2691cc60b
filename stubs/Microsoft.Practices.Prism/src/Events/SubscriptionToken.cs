// Stand-in for Prism 4's SubscriptionToken: identifies one subscription to an event.
using System;

namespace Microsoft.Practices.Prism.Events
{
    public class SubscriptionToken
    {
        private readonly Guid token = Guid.NewGuid();

        public override bool Equals(object obj)
        {
            var other = obj as SubscriptionToken;
            return other != null && other.token == this.token;
        }

        public override int GetHashCode()
        {
            return this.token.GetHashCode();
        }
    }
}
