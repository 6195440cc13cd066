/*
 * Identifies one subscription by a random GUID. When disposed, it removes itself by passing itself
 * to the unsubscribe action it was created with.
 */
using System;

namespace engine.events
{
    public class SubscriptionUID : IEquatable<SubscriptionUID>, IDisposable
    {
        readonly Guid _uid;
        Action<SubscriptionUID> _unsubscribeAction;

        public SubscriptionUID(Action<SubscriptionUID> unsubscribeAction)
        {
            _unsubscribeAction = unsubscribeAction;
            _uid = Guid.NewGuid();
        }

        public bool Equals(SubscriptionUID other)
        {
            if (other == null)
            {
                return false;
            }
            // Equality and hashing use only the GUID value.
            return Equals(_uid, other._uid);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj as SubscriptionUID);
        }

        public override int GetHashCode()
        {
            return _uid.GetHashCode();
        }

        public virtual void Dispose()
        {
            if (_unsubscribeAction != null)
            {
                _unsubscribeAction(this);
                // Clearing the action makes further Dispose calls do nothing, so the unsubscribe
                // runs at most once.
                _unsubscribeAction = null;
            }

            GC.SuppressFinalize(this);
        }
    }
}
