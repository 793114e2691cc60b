// Stand-in for Prism 4's IRegionBehaviorFactory and RegionBehaviorFactory: the behaviour types
// under their keys that every region gets when it is created, each made through the container.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionBehaviorFactory : IEnumerable<string>
    {
        void AddIfMissing(string behaviorKey, Type behaviorType);

        IRegionBehavior CreateFromKey(string key);
    }

    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
        private readonly Func<Type, object> create;
        private readonly List<KeyValuePair<string, Type>> registered = new List<KeyValuePair<string, Type>>();

        /// <param name="create">Makes a behaviour of the given type, with its imports filled.</param>
        public RegionBehaviorFactory(Func<Type, object> create)
        {
            this.create = create;
        }

        public void AddIfMissing(string behaviorKey, Type behaviorType)
        {
            if (behaviorKey == null)
            {
                throw new ArgumentNullException("behaviorKey");
            }
            if (behaviorType == null || !typeof(IRegionBehavior).IsAssignableFrom(behaviorType))
            {
                throw new ArgumentException("The type must be a region behaviour.", "behaviorType");
            }
            if (!this.registered.Exists(p => p.Key == behaviorKey))
            {
                this.registered.Add(new KeyValuePair<string, Type>(behaviorKey, behaviorType));
            }
        }

        public IRegionBehavior CreateFromKey(string key)
        {
            var entry = this.registered.Find(p => p.Key == key);
            if (entry.Value == null)
            {
                throw new ArgumentException("No region behaviour is registered under " + key + ".", "key");
            }
            return (IRegionBehavior)this.create(entry.Value);
        }

        public IEnumerator<string> GetEnumerator()
        {
            foreach (var pair in this.registered)
            {
                yield return pair.Key;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
