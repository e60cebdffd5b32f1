using System.Collections.Generic;

namespace Velnefen.Api.Client
{
    /// <summary>
    /// A dictionary in which one key has many associated values.
    /// </summary>
    /// <typeparam name="TKey">The type of the key</typeparam>
    /// <typeparam name="TValue">The type of the value associated with the key.</typeparam>
    public class Multimap<TKey, TValue> : Dictionary<TKey, IList<TValue>>
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public Multimap()
        {
        }

        /// <summary>
        /// Constructor with comparer.
        /// </summary>
        /// <param name="comparer">Comparer of the keys.</param>
        public Multimap(IEqualityComparer<TKey> comparer) : base(comparer)
        {
        }

        /// <summary>
        /// Adds a value to the values of the key, creating the list when the key is new.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void Add(TKey key, TValue value)
        {
            if (TryGetValue(key, out var list))
                list.Add(value);
            else
                base.Add(key, new List<TValue> { value });
        }

        /// <summary>
        /// Adds every value of another multimap.
        /// </summary>
        /// <param name="items">The multimap to add.</param>
        public void Add(Multimap<TKey, TValue> items)
        {
            foreach (var item in items)
                foreach (var value in item.Value)
                    Add(item.Key, value);
        }
    }
}
